/*
 * Tracks where a seller's items appear in Taobao keyword search results, and prepares item lists
 * for title editing. RunSearch2 reaches the form only through Invoke: for each keyword it fetches
 * result pages and picks the seller nodes whose text equals UserSession.DataFolder. It passes each
 * hit to AddResultRow, which merges hits per item id into CategoryResultGrid, and FinishSearch
 * then resets the button and status. ParseCount equal to 1 is a shared stop signal, checked
 * between keywords, pages and result nodes. skbtnHQ_Click fills BsGrid from synced collections by
 * the chosen optimization type. Clicking a row's command cell loads that item into the title
 * editor, with a background attribute load, or opens its edit page in a browser form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using HtmlAgilityPack;
using System.Text.RegularExpressions;
using YingLuo.Common;
using System.Threading;
using ICSharpCode;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using userLib;
using System.Data.SQLite;
using Top.Api;
using Top.Api.Domain;
using Top.Api.Request;
using Top.Api.Response;
using WebAgent;
using System.IO.Ports;
using System.Net;
using System.Web;
using Telerik.WinControls.UI;

namespace TaobaoSEO
{
    public partial class RadForm1 : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Scans search results keyword by keyword and reports every hit with its page and
        /// position. FinishSearch is invoked once the keyword loop ends, whether it ran through or
        /// was stopped by ParseCount.
        /// </summary>
        private void RunSearch2(object query)
        {
            // The argument arrives as object and must be a PVandGJ, or the cast throws
            // InvalidCastException before any work starts. Its gj entries are the keywords and sd
            // is the wanted page count.
            PVandGJ pVandGJ = (PVandGJ)query;
            int val = pVandGJ.sd;

            // Pages per keyword are capped at 20. A request of 35 becomes 20, while 5 stays 5 and
            // may be lowered further below if the site reports fewer pages.
            if (val >= 20)
            {
                val = 20;
            }

            foreach (string text in pVandGJ.gj)
            {
                // ParseCount equal to 1 ends the keyword loop at once; FinishSearch is still
                // invoked after the loop.
                if (this.ParseCount == 1)
                {
                    break;
                }

                int pageLimit = val;
                // The keyword is encoded as GB2312 bytes and results are sorted by renqi-desc.
                // This url is the one actually fetched; the request below only probes for a
                // bcoffset value to add to it.
                string url = "http://s.taobao.com/search?q=" + HttpUtility.UrlEncode(text, Encoding.GetEncoding("gb2312")) + "&commend=all&tab=all&style=grid&sort=renqi-desc";

                try
                {
                    HttpWebAgent httpWebAgent = new HttpWebAgent();
                    // The probe URL carries the current date in yyyyMMdd form inside
                    // initiative_id.
                    string value = DateTime.Now.ToString("yyyyMMdd");
                    string value2 = HttpUtility.UrlEncode(text, Encoding.GetEncoding("gb2312"));
                    httpWebAgent.Url = "http://s.taobao.com/search?q=" + value2 + "&commend=all&ssid=s5-e&search_type=item&sourceId=tb.index&initiative_id=tbindexz_" + value;
                    httpWebAgent.Method = "GET";
                    byte[] array = null;
                    string text2 = "";

                    try
                    {
                        // A failed probe leaves array null, so text2 stays empty and no bcoffset
                        // is added.
                        array = httpWebAgent.UploadData();
                    }
                    catch
                    {
                    }

                    if (array != null)
                    {
                        // The probe response is decoded with the system's default ANSI code page,
                        // not a charset taken from the response.
                        text2 = Encoding.Default.GetString(array);
                    }

                    string text3 = "&bcoffset=";
                    // The text after "&bcoffset=" up to the next "&" is appended to url. If no "&"
                    // follows, Substring gets length -1 and throws; the outer catch swallows it
                    // and url stays without bcoffset.
                    if (text2.IndexOf(text3) > -1)
                    {
                        text2 = text2.Substring(text2.IndexOf(text3) + text3.Length);
                        text2 = text2.Substring(0, text2.IndexOf("&"));
                        url = url + "&bcoffset=" + text2;
                    }
                }
                catch
                {

                }
                // A single HtmlDocument is reused through LoadHtml for every page of this keyword.
                string htmlString = HtmlFetcher.GetHtmlString(url);
                HtmlAgilityPack.HtmlDocument htmlDocument = new HtmlAgilityPack.HtmlDocument();
                htmlDocument.LoadHtml(htmlString);
                HtmlNode documentNode = htmlDocument.DocumentNode;
                HtmlNode htmlNode = documentNode.SelectSingleNode("//div[@class='combobar-copy row']");
                // When the page has a combobar whose text contains "所有宝贝", its first link is
                // followed and the result is reloaded with sort=renqi-desc, so ranks are read from
                // that listing.
                if (htmlNode != null && htmlNode.InnerText.IndexOf("所有宝贝") > -1)
                {
                    url = "http://s.taobao.com" + htmlNode.SelectSingleNode("./div/a").Attributes["href"].Value;
                    htmlString = HtmlFetcher.GetHtmlString(url + "&sort=renqi-desc");
                    htmlDocument.LoadHtml(htmlString);
                    documentNode = htmlDocument.DocumentNode;
                }

                HtmlNode htmlNode2 = documentNode.SelectSingleNode("//span[@class='page-info']");

                if (htmlNode2 != null)
                {
                    // The page-info text is trimmed and its first two characters dropped before
                    // conversion. The smaller of that count and the capped sd wins, so a site
                    // count of 3 with sd 10 gives 3 pages. Without the span only one page is read.
                    int integer = YingLuo.Common.ConvertHelper.GetInteger(htmlNode2.InnerText.Trim().Substring(2));
                    pageLimit = ((integer < pageLimit ? integer : pageLimit));

                }
                else
                {
                    pageLimit = 1;
                }

                int i = 0;
                // i counts pages from 0, and pages are reported as i + 1. If neither seller layout
                // is found, no next page is fetched, and the loop only counts i up to pageLimit on
                // the same document.
                while (i < pageLimit && this.ParseCount != 1)
                {
                    RadForm1.NameAndPageHandler method = new RadForm1.NameAndPageHandler(this.ShowSearchProgress);
                    // Invoke runs ShowSearchProgress on the form's thread and waits for it, so the
                    // status shows keyword and page before the page is scanned.
                    base.Invoke(method, new object[]
                    {
						text,
						i + 1
					});
                    HtmlNodeCollection htmlNodeCollection = null;
                    // Two page layouts are tried. The div layout wins when both match, and the li
                    // layout is used only when the div query yields null.
                    HtmlNodeCollection htmlNodeCollection2 = documentNode.SelectNodes("//div[@class='col seller feature-dsi-tgr']");
                    HtmlNodeCollection htmlNodeCollection3 = documentNode.SelectNodes("//li[@class='seller']");

                    if (htmlNodeCollection2 != null || htmlNodeCollection3 != null)
                    {
                        htmlNodeCollection = ((htmlNodeCollection2 == null) ? htmlNodeCollection3 : htmlNodeCollection2);
                        int j = 0;
                        // j indexes every seller node on the page, not only matches, so position j
                        // + 1 is the item's slot among all listed results.
                        while (j < htmlNodeCollection.Count)
                        {
                            if (this.ParseCount == 1)
                            {
                                break;
                            }

                            try
                            {
                                // Only nodes whose ./a text, trimmed, equals
                                // UserSession.DataFolder are recorded. A missing node or attribute
                                // in this block throws, and the catch turns that into a silent
                                // skip of this result.
                                if (htmlNodeCollection[j].SelectSingleNode("./a").InnerText.Trim() == UserSession.DataFolder)
                                {
                                    string title = htmlNodeCollection[j].SelectSingleNode("../../h3/a").Attributes["title"].Value;
                                    string value3 = htmlNodeCollection[j].SelectSingleNode("../../h3/a").Attributes["href"].Value;
                                    string value4 = "";

                                    // The item id is cut from the href after "id=" and before the
                                    // next "&", so an href ending in "?id=123&ns=1" gives "123".
                                    // Without "id=", the second dash-separated part of the stat
                                    // attribute is used, cut the same way.
                                    if (value3.IndexOf("id=") > -1)
                                    {
                                        value4 = value3.Split(new string[]
                                        {
											"id="
										}, StringSplitOptions.None)[1];

                                        if (value4.IndexOf('&') > -1)
                                        {
                                            value4 = value4.Substring(0, value4.IndexOf('&'));
                                        }

                                    } else {
                                        value4 = htmlNodeCollection[j].SelectSingleNode("../../h3/a").Attributes["stat"].Value.Split(new string[] { "-" }, StringSplitOptions.None)[1];
                                        if (value4.IndexOf('&') > -1)
                                        {
                                            value4 = value4.Substring(0, value4.IndexOf('&'));
                                        }
                                    }
                                    string text5 = "";
                                    HtmlNode htmlNode3 = null;
                                    // The picture node is taken from the photo div when present,
                                    // otherwise from the pic div. Its src attribute is used when
                                    // it exists, otherwise data-ks-lazyload.
                                    HtmlNode htmlNode4 = htmlNodeCollection[j].SelectSingleNode("../../div[@class='photo ' or @class='photo']/a/span/img");
                                    HtmlNode htmlNode5 = htmlNodeCollection[j].SelectSingleNode("../../div[@class='pic']/p/a/span/img");
                                    htmlNode3 = ((htmlNode4 == null) ? htmlNode5 : htmlNode4);
                                    if (htmlNode3.Attributes["src"] != null)
                                    {
                                        text5 = htmlNode3.Attributes["src"].Value;
                                    }
                                    else
                                    {
                                        text5 = htmlNode3.Attributes["data-ks-lazyload"].Value;
                                    }

                                    RadForm1.AddResultRowHandler method2 = new RadForm1.AddResultRowHandler(this.AddResultRow);
                                    // The arguments follow AddResultRow's parameter order: title,
                                    // keyword, 1-based page, 1-based position, picture URL and
                                    // item id.
                                    base.Invoke(method2, new object[]
                                    {
									   title,
									   text,
									   i + 1,
									   j + 1,
									   text5,
	                                   value4
								    });
                                }
                            }
                            catch
                            {
                            }
                            // A 30 ms pause follows each seller node, matched or not, so a page of
                            // 44 nodes adds about 1.3 seconds.
                            System.Threading.Thread.Sleep(30);
                            j++;
                        }
                        // The next-page link is read from the page just scanned. Without it, the
                        // page loop ends for this keyword even before pageLimit is reached.
                        HtmlNode htmlNode6 = documentNode.SelectSingleNode("//a[@trace='toolbarPagedown']");

                        if (htmlNode6 == null)
                        {
                            break;
                        }

                        // The href comes from HTML, so "&amp;" is turned back into "&" before the
                        // next page is requested.
                        url = "http://s.taobao.com" + htmlNode6.Attributes["href"].Value.Replace("&amp;", "&");
                        // The next page replaces the document and i is then incremented, so at
                        // most pageLimit pages are scanned per keyword.
                        htmlString = HtmlFetcher.GetHtmlString(url);
                        htmlDocument.LoadHtml(htmlString);
                        documentNode = htmlDocument.DocumentNode;
                    }

                    i++;
                }
            }

            RadForm1.ButtonDoneHandler method3 = new RadForm1.ButtonDoneHandler(this.FinishSearch);
            // FinishSearch restores skinButton8's text to "开始查询" on the form's thread.
            base.Invoke(method3, new object[]
            {
				this.skinButton8,
				"开始查询"
			});
        }
        private void ShowSearchProgress(string keyword, int page)
        {
            // For keyword abc on page 2 this gives "【abc】正在查询2页".
            this.StatusLabel.Text = string.Concat(new object[]
			{
				"【",
				keyword,
				"】正在查询",
				page,
				"页"
			});
        }
        private void FinishSearch(Telerik.WinControls.UI.RadButton button, string buttonText)
        {
            button.Text = buttonText;
            this.StatusLabel.Text = "就绪";
            // The message appears only when CategoryResultGrid holds no row at all.
            if (this.CategoryResultGrid.RowCount == 0)
            {
                MessageBox.Show("查找完毕！没有发现符合既定条件的宝贝", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Merges one search hit into CategoryResultGrid, keyed by item id. An existing row gains a
        /// position line and, for a keyword not yet listed, a keyword:rank pair; otherwise a new
        /// row is added with picture, title, position and id. Exceptions are swallowed, leaving the
        /// grid as it was at that point.
        /// </summary>
        private void AddResultRow(string title, string keyword, int page, int position, string imageUrl, string itemId)
        {
            try
            {
                this.CategoryResultGrid.GridElement.BeginUpdate();
                int i = 0;
                // Rows are matched on the item id in cell 4, so each item keeps one row and later
                // hits for it are merged in.
                while (i < this.CategoryResultGrid.RowCount)
                {

                    // Null titles in cell 2 are replaced by an empty string as the scan passes.
                    if (this.CategoryResultGrid.Rows[i].Cells[2].Value == null)
                    {
                        this.CategoryResultGrid.Rows[i].Cells[2].Value = "";
                    }

                    if (this.CategoryResultGrid.Rows[i].Cells[4].Value.ToString() == itemId)
                    {
                        string positionText = "【" + keyword + "】:第" + page + "页,第" + position + "位";
                        int num = 0;

                        if (page > 1)
                        {
                            // The rank counts the first page as 44 slots and each later page as
                            // 40. Page 3, position 5 gives (3 - 2) * 40 + 44 + 5 = 89; page 2,
                            // position 1 gives 45; page 1 gives the position itself.
                            num = (page - 2) * 40 + 44 + position;
                        }
                        else
                        {
                            num = position;
                        }
                        // Cell 3 is checked before this hit's line is appended, so cell 5 gets one
                        // keyword:rank pair per keyword, from its first hit. It is a substring
                        // test, so a keyword contained in text already in cell 3 also counts as
                        // present.
                        if (this.CategoryResultGrid.Rows[i].Cells[3].Value.ToString().IndexOf(keyword) == -1)
                        {
                            this.CategoryResultGrid.Rows[i].Cells[5].Value = string.Concat(new object[]
					        {
						        this.CategoryResultGrid.Rows[i].Cells[5].Value,
						        ",",
						        keyword,
						        ":",
						        num
					        });
                        }
                        // Every hit appends its position line with CRLF, so cell 3 lists all hits
                        // of the item, one per line.
                        this.CategoryResultGrid.Rows[i].Cells[3].Value = string.Concat(new object[]
						{
							this.CategoryResultGrid.Rows[i].Cells[3].Value,
							positionText,
							"\r\n"
						});
                        this.CategoryResultGrid.GridElement.EndUpdate();
                        return;
                    }
                    i++;
                }
                // Cell 0 of the new row gets a 1-based serial equal to the new row count.
                int num2 = this.CategoryResultGrid.RowCount;
                this.CategoryResultGrid.RowCount = num2 + 1;
                this.CategoryResultGrid.Rows[num2].Cells[0].Value = num2 + 1;
                // The picture is downloaded here, on the form's thread, through GetImageSteram; a
                // failed download leaves cell 1 null.
                this.CategoryResultGrid.Rows[num2].Cells[1].Value = RadForm1.GetImageSteram(imageUrl);
                this.CategoryResultGrid.Rows[num2].Cells[2].Value = title;

                int num3 = 0;
                // When cell 5 of the new row is empty, the entry is prefixed with the current local date and time, unpadded,
                // followed by the first keyword:rank pair.
                if (Convert.ToString(this.CategoryResultGrid.Rows[num2].Cells[5].Value) == "")
                {
                    // Same rank rule as the merge path, so page 2, position 3 gives 47 and cell 5
                    // ends in ",keyword:47".
                    if (page > 1)
                    {
                        num3 = (page - 2) * 40 + 44 + position;
                    }
                    else
                    {
                        num3 = position;
                    }
                    this.CategoryResultGrid.Rows[num2].Cells[5].Value = string.Concat(new object[]
					{
						DateTime.Now.Year,
						"-",
						DateTime.Now.Month,
						"-",
						DateTime.Now.Day,
						" ",
						DateTime.Now.Hour,
						":",
						DateTime.Now.Minute,
						",",
						keyword,
						":",
						num3
					});
                }
                this.CategoryResultGrid.Rows[num2].Cells[3].Value = string.Concat(new object[]
				{
					"【",
					keyword,
					"】:第",
					page,
					"页,第",
					position,
					"位\r\n"
				});
                // Cell 4 holds the id that later hits are matched on.
                this.CategoryResultGrid.Rows[num2].Cells[4].Value = itemId;
                this.CategoryResultGrid.GridElement.EndUpdate();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns the downloaded image, or null when the URL is null or empty, when the download
        /// fails or returns nothing, or when the bytes are not an image. The stream is not
        /// disposed, which keeps it open for the lifetime of the Image that was read from it.
        /// </summary>
        /// <summary>
        /// An item picture read from its file into a Bitmap of its own, so the file is closed
        /// again and the picture does not depend on the stream it came from.
        /// </summary>
        private static Bitmap PictureFromFile(string path)
        {
            // File.Open with only a mode opens for read and write without sharing, so a read-only
            // or locked file throws to the caller.
            using (FileStream fileStream = File.Open(path, FileMode.Open))
            using (Image image = Image.FromStream(fileStream))
            {
                return new Bitmap(image);
            }
        }

        public static Image GetImageSteram(string Url)
        {
            System.Drawing.Image result;
            try
            {
                System.Drawing.Image image = null;
                // DefaultConnectionLimit is process-wide. It is set to 512 on every call and
                // applies to connections created afterwards.
                ServicePointManager.DefaultConnectionLimit = 512;
                if (!string.IsNullOrEmpty(Url))
                {
                    HttpWebAgent httpWebAgent = new HttpWebAgent();
                    httpWebAgent.Url = Url;
                    byte[] array = null;
                    try
                    {
                        array = httpWebAgent.UploadData();
                    }
                    catch
                    {
                    }

                    if (array != null)
                    {
                        // Image.FromStream throws on bytes that are not an image, and the outer
                        // catch turns that into null.
                        MemoryStream stream = new MemoryStream(array);
                        image = System.Drawing.Image.FromStream(stream);
                    }
                }
                result = image;
            }
            catch
            {
                result = null;
            }
            return result;
        }

        private void OnBrowserDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Refills BsGrid with the items the chosen optimization type applies to. Each row gets a
        /// "修改" cell in column 5.
        /// </summary>
        private void skbtnHQ_Click(object sender, EventArgs e)
        {
            this.BsGrid.EnableSorting = true;
            // Column 4 is hidden here and shown again only for type 3.
            this.BsGrid.Columns[4].IsVisible = false;
            // Three preconditions are checked in order, each with its own message: no sync
            // running, judged by the button text; synced rows in BbxGrid; and a chosen
            // optimization type.
            if (this.SyncButton.Text == "正在同步")
            {
                MessageBox.Show("正在同步数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (this.BbxGrid.RowCount == 0)
            {

                MessageBox.Show("请先同步数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (this.optimizeTypeCombo.SelectedIndex == -1)
            {
                MessageBox.Show("请选择优化类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Rows and any grouping from a previous run are cleared, so only type 2 ends with a
            // grouped grid.
            this.BsGrid.Rows.Clear();
            if (this.BsGrid.MasterGridViewTemplate.GroupByExpressions.Count != 0)
            {
                this.BsGrid.MasterGridViewTemplate.GroupByExpressions.Clear();
            }
            // Pictures are looked up as the item id plus ".jpg" in the image folder under the
            // application base directory and UserSession.DataFolder. A missing file leaves cell 1
            // empty.
            string str = AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\image\\";
            int num;
            // The type blocks are separate ifs on SelectedIndex, so at most one runs per
            // selection. Index 0 lists TitleCheckItems whose bbCD is "否", with 1-based serials.
            if (this.optimizeTypeCombo.SelectedIndex == 0)
            {

                for (num = 0; num < this.TitleCheckItems.Count; num++)
                {

                    try
                    {
                        if (this.TitleCheckItems[num].bbCD == "否")
                        {
                            int rowIndex = this.BsGrid.RowCount;
                            this.BsGrid.RowCount = (rowIndex + 1);
                            this.BsGrid.Rows[rowIndex].Cells[0].Value = (rowIndex + 1);
                            string text = this.TitleCheckItems[num].bbid;
                            this.BsGrid.Rows[rowIndex].Cells[2].Value = text;
                            if (File.Exists(str + text + ".jpg"))
                            {
                                this.BsGrid.Rows[rowIndex].Cells[1].Value = PictureFromFile(str + text + ".jpg");
                            }
                            this.BsGrid.Rows[rowIndex].Cells[3].Value = this.TitleCheckItems[num].bbName;
                            this.BsGrid.Rows[rowIndex].Cells[5].Value = "修改";
                        }
                    }
                    catch
                    {
                    }
                }

                if (this.BsGrid.RowCount == 0)
                {
                    MessageBox.Show("您没有符合条件的宝贝，不需要此项优化！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return;
                }
            }
            // Index 4 copies cells 0 to 3 of every RealtimeGrid row, keeping its serials and
            // pictures. It stops with a message when RealtimeGrid is empty.
            if (this.optimizeTypeCombo.SelectedIndex == 4)
            {
                if (this.RealtimeGrid.RowCount == 0)
                {
                    MessageBox.Show("您没有滞销宝贝，不需要此项优化！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return;
                }
                for (num = 0; num < this.RealtimeGrid.RowCount; num++)
                {
                    try
                    {
                        int rowIndex = this.BsGrid.RowCount;
                        this.BsGrid.RowCount = (rowIndex + 1);
                        this.BsGrid.Rows[rowIndex].Cells[0].Value = this.RealtimeGrid.Rows[num].Cells[0].Value;
                        this.BsGrid.Rows[rowIndex].Cells[1].Value = this.RealtimeGrid.Rows[num].Cells[1].Value;
                        this.BsGrid.Rows[rowIndex].Cells[2].Value = this.RealtimeGrid.Rows[num].Cells[2].Value;
                        this.BsGrid.Rows[rowIndex].Cells[3].Value = this.RealtimeGrid.Rows[num].Cells[3].Value;
                        this.BsGrid.Rows[rowIndex].Cells[5].Value = "修改";
                    }
                    catch
                    {
                    }

                }
                if (this.BsGrid.RowCount == 0)
                {
                    MessageBox.Show("您没有滞销宝贝，不需要此项优化！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return;
                }
            }
            // Index 1 lists TitleCheckItems whose bbYK is "是", numbered like index 0.
            if (this.optimizeTypeCombo.SelectedIndex == 1)
            {
                for (num = 0; num < this.TitleCheckItems.Count; num++)
                {
                    try
                    {
                        if (this.TitleCheckItems[num].bbYK == "是")
                        {
                            int rowIndex = this.BsGrid.RowCount;
                            this.BsGrid.RowCount = (rowIndex + 1);
                            this.BsGrid.Rows[rowIndex].Cells[0].Value = (rowIndex + 1);
                            string text = this.TitleCheckItems[num].bbid;
                            this.BsGrid.Rows[rowIndex].Cells[2].Value = text;
                            if (File.Exists(str + text + ".jpg"))
                            {
                                this.BsGrid.Rows[rowIndex].Cells[1].Value = PictureFromFile(str + text + ".jpg");
                            }
                            this.BsGrid.Rows[rowIndex].Cells[3].Value = this.TitleCheckItems[num].bbName;
                            this.BsGrid.Rows[rowIndex].Cells[5].Value = "修改";
                        }
                    }
                    catch
                    {
                    }
                }
                if (this.BsGrid.RowCount == 0)
                {

                    MessageBox.Show("您没有一口气标题，不需要此项优化", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // Index 2 groups items with equal bbName. Each item whose bbbool is "有" opens group
            // "分组"+n and pulls in every later item with the same bbName, whatever its bbbool. With
            // A and B both "有" and named alike, group 1 holds A and B, and group 2 holds B again.
            if (this.optimizeTypeCombo.SelectedIndex == 2)
            {
                int num2 = 0;
                for (num = 0; num < this.TitleCheckItems.Count; num++)
                {
                    try
                    {
                        if (this.TitleCheckItems[num].bbbool == "有")
                        {
                            num2++;
                            int rowIndex = this.BsGrid.RowCount;
                            this.BsGrid.RowCount = (rowIndex + 1);
                            this.BsGrid.Rows[rowIndex].Cells[0].Value = "分组" + num2;
                            string text = this.TitleCheckItems[num].bbid;
                            this.BsGrid.Rows[rowIndex].Cells[2].Value = text;
                            if (File.Exists(str + text + ".jpg"))
                            {
                                this.BsGrid.Rows[rowIndex].Cells[1].Value = PictureFromFile(str + text + ".jpg");
                            }
                            this.BsGrid.Rows[rowIndex].Cells[3].Value = this.TitleCheckItems[num].bbName;
                            this.BsGrid.Rows[rowIndex].Cells[5].Value = "修改";
                            for (int i = num + 1; i < this.TitleCheckItems.Count; i++)
                            {
                                if (this.TitleCheckItems[num].bbName == this.TitleCheckItems[i].bbName)
                                {
                                    int rowIndex2 = this.BsGrid.RowCount;
                                    this.BsGrid.RowCount = (rowIndex2 + 1);
                                    this.BsGrid.Rows[rowIndex2].Cells[0].Value = "分组" + num2;
                                    string text2 = this.TitleCheckItems[i].bbid;
                                    this.BsGrid.Rows[rowIndex2].Cells[2].Value = text2;
                                    if (File.Exists(str + text2 + ".jpg"))
                                    {
                                        this.BsGrid.Rows[rowIndex2].Cells[1].Value = PictureFromFile(str + text2 + ".jpg");
                                    }
                                    this.BsGrid.Rows[rowIndex2].Cells[3].Value = this.TitleCheckItems[i].bbName;
                                    this.BsGrid.Rows[rowIndex2].Cells[5].Value = "修改";
                                }
                            }

                        }
                    }
                    catch
                    {
                    }
                }
                this.BsGrid.GridElement.BeginUpdate();
                GridGroupByExpression gridGroupByExpression = new GridGroupByExpression();
                // Grouping is by the grid column named column1, captioned 标题相同分组 with the header
                // format "{0}: {1}". It is added before the empty check, so it is in place even
                // when no row was found.
                gridGroupByExpression.Expression = "column1 as 标题相同分组 format \"{0}: {1}\" Group By column1";
                this.BsGrid.MasterGridViewTemplate.GroupByExpressions.Add(gridGroupByExpression);
                this.BsGrid.GridElement.EndUpdate();
                if (this.BsGrid.RowCount == 0)
                {
                    MessageBox.Show("没有相同标题的宝贝存在，不需要此项优化！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return;
                }
            }
            if (this.optimizeTypeCombo.SelectedIndex == 3)
            {
                // Index 3 needs ShopInfo.DPLX other than "C店" and SkipCategoryCache true. It then
                // lists NewListingItems with a non-empty SXWZ, shown in column 4.
                if (this.ShopInfo.DPLX == "C店")
                {
                    MessageBox.Show("你不是商城用户,不存在此项体验！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (!(this.SkipCategoryCache))
                {
                    MessageBox.Show("您同步数据时，没有勾选\"同步属性\"，不能查看此项！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                this.BsGrid.Columns[4].IsVisible = true;
                for (num = 0; num < this.NewListingItems.Count; num++)
                {
                    try
                    {
                        if (this.NewListingItems[num].SXWZ != "")
                        {
                            int rowIndex = this.BsGrid.RowCount;
                            this.BsGrid.RowCount = (rowIndex + 1);
                            this.BsGrid.Rows[rowIndex].Cells[0].Value = (rowIndex + 1);
                            this.BsGrid.Rows[rowIndex].Cells[3].Value = this.NewListingItems[num].bbName;
                            string text = this.NewListingItems[num].bbID;
                            this.BsGrid.Rows[rowIndex].Cells[2].Value = text;
                            if (File.Exists(str + text + ".jpg"))
                            {
                                this.BsGrid.Rows[rowIndex].Cells[1].Value = PictureFromFile(str + text + ".jpg");
                            }
                            this.BsGrid.Rows[rowIndex].Cells[4].Value = this.NewListingItems[num].SXWZ;
                            this.BsGrid.Rows[rowIndex].Cells[5].Value = "修改";
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // Index 6 lists every ItemList entry without a filter or try/catch, and shows no
            // message when the list is empty.
            if (this.optimizeTypeCombo.SelectedIndex == 6)
            {
                for (num = 0; num < this.ItemList.Count; num++)
                {
                    int rowIndex = this.BsGrid.RowCount;
                    this.BsGrid.RowCount = (rowIndex + 1);
                    this.BsGrid.Rows[rowIndex].Cells[0].Value = (rowIndex + 1);
                    this.BsGrid.Rows[rowIndex].Cells[3].Value = this.ItemList[num].BBName;
                    this.BsGrid.Rows[rowIndex].Cells[2].Value = this.ItemList[num].BBId;
                    if (File.Exists(str + this.ItemList[num].BBId + ".jpg"))
                    {
                        this.BsGrid.Rows[rowIndex].Cells[1].Value = PictureFromFile(str + this.ItemList[num].BBId + ".jpg");
                    }
                    this.BsGrid.Rows[rowIndex].Cells[5].Value = "修改";
                }
            }
            // Index 5 copies cells 0 to 3 from dgv_ling rows, as index 4 does from RealtimeGrid.
            if (this.optimizeTypeCombo.SelectedIndex == 5)
            {
                if (this.dgv_ling.RowCount == 0)
                {
                    MessageBox.Show("您没有零销量宝贝，不需要此项优化！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                for (num = 0; num < this.dgv_ling.RowCount; num++)
                {
                    try
                    {
                        int rowIndex = this.BsGrid.RowCount;
                        this.BsGrid.RowCount = (rowIndex + 1);
                        this.BsGrid.Rows[rowIndex].Cells[0].Value = this.dgv_ling.Rows[num].Cells[0].Value;
                        this.BsGrid.Rows[rowIndex].Cells[1].Value = this.dgv_ling.Rows[num].Cells[1].Value;
                        this.BsGrid.Rows[rowIndex].Cells[2].Value = this.dgv_ling.Rows[num].Cells[2].Value;
                        this.BsGrid.Rows[rowIndex].Cells[3].Value = this.dgv_ling.Rows[num].Cells[3].Value;
                        this.BsGrid.Rows[rowIndex].Cells[5].Value = "修改";

                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// The title limit is 60 GB2312 bytes, not 60 characters. At 59
        /// bytes, a character above 255 is refused because in GB2312 it would take
        /// two bytes and pass 60. Backspace is always allowed, even when the title is at the limit.
        /// </summary>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress fires before the character is inserted, so the byte count is of the text
            // without the typed key.
            if (System.Text.Encoding.GetEncoding("gb2312").GetBytes(this.txtName.Text).Length == 59 && e.KeyChar > 255)
            {
                e.Handled = true;
                return;
            }
            // At 60 bytes or more, every key but backspace is refused, single-byte characters
            // included. Text set in code does not pass through this handler, so it is not limited.
            if (System.Text.Encoding.GetEncoding("gb2312").GetBytes(this.txtName.Text).Length >= 60 && e.KeyChar != '\b')
            {
                e.Handled = true;
                return;
            }
        }
        /// <summary>
        /// Prepares editing of the item in the current BsGrid row. The editor fields are cleared
        /// first, so a failed read leaves them empty rather than showing the previous item.
        /// </summary>
        private void dgv_BS_CommandCellClick(object sender, EventArgs e)
        {
            this.txtName.Text = "";
            this.txtBBid.Text = "";
            this.TitleLengthLabel.Text = "";
            // The item id comes from cell 2 of the row holding the current cell; ToString throws
            // if that cell is null.
            this.txtBBid.Text = this.BsGrid.Rows[BsGrid.CurrentCell.RowIndex].Cells[2].Value.ToString ();
            // Type 3 opens the item's edit page in a new maximized Form1, reaching its WebBrowser
            // by the control name webBrowser1. Any other type loads the title into the editor.
            if (this.optimizeTypeCombo.SelectedIndex == 3)
            {
                Form1 cn = new Form1();
                cn.Show(this);
                cn.WindowState = FormWindowState.Maximized;
               WebBrowser swhopd = (System.Windows.Forms.WebBrowser)cn.Controls["webBrowser1"];
                // Here the item id is read from CurrentRow itself, while the id for txtBBid came
                // from CurrentCell's row index.
                swhopd.Navigate("http://upload.tmall.com/auction/publish/edit.htm?spm=a220z.1000880.0.47.fr00iQ&item_num_id=" + this.BsGrid.CurrentRow.Cells[2].Value.ToString().Trim() + "&auto=false");
            }

            else
            {
                this.dgvArgus.Rows.Clear();

                // cachedText keeps the title as loaded, apart from txtName, which the user then
                // edits.
                this.cachedText = this.BsGrid.Rows[BsGrid.CurrentCell.RowIndex].Cells[3].Value.ToString();
                this.txtName.Text = this.BsGrid.Rows[BsGrid.CurrentCell.RowIndex].Cells[3].Value.ToString();
                // The counter shows GB2312 bytes against the 60-byte limit, so ten Chinese
                // characters show "20/60" and ten ASCII letters show "10/60".
                this.TitleLengthLabel.Text = System.Text.Encoding.GetEncoding("gb2312").GetBytes(this.txtName.Text).Length + "/60";

                // LoadItemAttributes receives the item id string on a background thread. The form
                // stays responsive, and the thread does not keep the process alive at exit.
                Thread loadThread = new Thread(new ParameterizedThreadStart(this.LoadItemAttributes));
                loadThread.IsBackground = true;
                loadThread.Start(this.txtBBid.Text );
            }
        }
    }
}
