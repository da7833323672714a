/*
 * Scrapes Taobao and Tmall search results and item pages to fill the tc_dgv_content grid with one
 * row per listed item, and watches a search keyword for changes in its result titles. dgvcontent
 * and dgvcontents read the page count and keyword from text boxes and load each results page
 * through GetDOM. They pull fields from each item block by fixed XPath positions, make further
 * requests per item for delist time, category and counter values, and pass each row to dgvadd
 * through Invoke. Both poll tc_btn_detail's text, stop when it reads 开始分析, and reset that text
 * through SetButtonText. The keyword monitor runs on MorenSearchTimer: each tick compares the
 * current result titles with the previous tick's and logs a timestamped RankGrid1 row when they
 * differ.
 */
using System;
using System.IO;
using System.IO.Compression;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using System.Data.SQLite;
using YingLuo.Common;
using UserClassLibrary;
using userLib;
using Top.Api;
using Top.Api.Request;
using Top.Api.Response;

namespace TaobaoSEO
{
    public partial class RadForm1 : Telerik.WinControls.UI.RadForm
    {

        //查找商品信息
        #region 查找商品信息
        public HtmlAgilityPack.HtmlNode GetDOM(string url)
        {
            try
            {
                // Fetches a second time when the first response is shorter than 100 characters;
                // the second result is used whatever its length.
                string sHTML = GetString(url, "", Encoding.Default); if (sHTML.Length < 100) sHTML = GetString(url, "", Encoding.Default);
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(sHTML);
                HtmlAgilityPack.HtmlNode DOM = doc.DocumentNode;
                // When the page shows the 查看所有宝贝 marker and the URL does not contain tem.htm,
                // results are reloaded from the link in the perfume-return-cat block, with the
                // last two &-separated parts of the original URL appended. For example,
                // ...?q=x&s=40&style=grid carries s=40 and style=grid over. A URL with no & makes
                // urllist[Length - 2] throw, and the catch returns null.
                if (sHTML.IndexOf("查看所有宝贝") > -1&&url.IndexOf("tem.htm")==-1)
                {
                    string[] urllist = url.Split('&');
                    HtmlAgilityPack.HtmlNode nTemp = DOM.SelectSingleNode("//div[@class='perfume-return-cat']/a");
                    if (nTemp != null)
                    {
                        string sUrlTemp = "http://s.taobao.com" + nTemp.Attributes["href"].Value + "&" + urllist[urllist.Length - 2] + "&" + urllist[urllist.Length - 1];
                        sHTML = HtmlFetcher.GetHtmlString(sUrlTemp);
                    }
                }
                // Parses again because sHTML may have been replaced by the redirected page;
                // otherwise the same text is loaded twice.
                doc.LoadHtml(sHTML);
                return doc.DocumentNode;
            }
            catch
            {
                // Any exception, such as a missing href attribute, yields null. dgvcontents and
                // morenChange check for it; in dgvcontent a null ends up in the outer catch.
                return null;
            }
        }


        /// <summary>
        /// Looks up a category through ItemcatsGetRequest, asking only for the name field, and
        /// returns the first returned category's name, or an empty string on any exception,
        /// including an empty result list.
        /// </summary>
        public static string GetCidName(string Cid)
        {
            try
            {
                string SER_URL = "http://gw.api.taobao.com/router/rest";//正式环网址
                ITopClient client = new DefaultTopClient(SER_URL, "YOUR_APP_KEY", "YOUR_APP_SECRET");
                ItemcatsGetRequest req = new ItemcatsGetRequest();
                req.Fields = "name";
                req.Cids = Cid;
                ItemcatsGetResponse rsp = client.Execute(req);
                string Cidname = rsp.ItemCats[0].Name;
                return Cidname;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// 根据商品ID获取淘宝API
        /// </summary>
        public static string[] GetItemInfo(string Goods_ID)
        {
            // Returns two strings: the time left until delisting in days 天 hours 小时 minutes 分
            // form, and the category id. Returns null when Goods_ID is not numeric or the call or
            // date conversion fails.
            try
            {
                string SER_URL = "http://gw.api.taobao.com/router/rest";//正式环网址
                ITopClient client = new DefaultTopClient(SER_URL, "YOUR_APP_KEY", "YOUR_APP_SECRET");
                ItemGetRequest req = new ItemGetRequest();
                req.Fields = "delist_time,cid";
                req.NumIid = Convert.ToInt64(Goods_ID);
                ItemGetResponse rsp = client.Execute(req);
                DateTime oldTime = Convert.ToDateTime(rsp.Item.DelistTime);
                long Cid = rsp.Item.Cid;
                DateTime newTime = DateTime.Now;
                // ts is the delist time minus now, so a delist time in the past gives negative
                // parts; one 2 days 3 hours 15 minutes ahead gives 2天3小时15分.
                TimeSpan ts = oldTime - newTime;
                string time = ts.Days.ToString() + "天" + ts.Hours.ToString() + "小时" + ts.Minutes.ToString() + "分";
                string[] ss = { time, Cid.ToString() };
                return ss;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Splits a comma-separated counter response and takes, from a segment containing str at
        /// any position after its first character, the text after its first colon, with a trailing
        /// }); removed so the callback's last segment converts. For
        /// ...({"ICCP_1_5":12,"SCCP_2_9":340}); and str SCCP_2_, the segment "SCCP_2_9":340});
        /// gives 340. A later match overwrites an earlier one, and the result is 0 when nothing
        /// matches.
        /// </summary>
        public long getinfo(string html, string str)
        {
            long iTemp = 0;
            for (int i = 0; i < html.Split(new char[] { ',' }).Length; i++)
            {
                if (html.Split(new char[] { ',' })[i].IndexOf(str)>0)
                    iTemp = Convert.ToInt64(html.Split(new char[] { ',' })[i].Split(new char[] { ':' })[1].Replace("});", ""));
            }
            return iTemp;
        }
        /// <summary>
        /// Maps a shop-rank image name to a level label: s_red_1 to 5 give hearts 心, s_blue
        /// diamonds 钻, s_cap crowns 皇冠, s_crown gold crowns 金冠. An empty name gives 4以下 and any
        /// other name gives an empty string.
        /// </summary>
        public string creditnums(string x)
          {
              string y = "";
              if (x == "") y = "4以下";
              if (x == "s_red_1") y = "1心";
              if (x == "s_red_2") y = "2心";
              if (x == "s_red_3") y = "3心";
              if (x == "s_red_4") y = "4心";
              if (x == "s_red_5") y = "5心";
              if (x == "s_blue_1") y = "1钻";
              if (x == "s_blue_2") y = "2钻";
              if (x == "s_blue_3") y = "3钻";
              if (x == "s_blue_4") y = "4钻";
              if (x == "s_blue_5") y = "5钻";
              if (x == "s_cap_1") y = "1皇冠";
              if (x == "s_cap_2") y = "2皇冠";
              if (x == "s_cap_3") y = "3皇冠";
              if (x == "s_cap_4") y = "4皇冠";
              if (x == "s_cap_5") y = "5皇冠";
              if (x == "s_crown_1") y = "1金冠";
              if (x == "s_crown_2") y = "2金冠";
              if (x == "s_crown_3") y = "3金冠";
              if (x == "s_crown_4") y = "4金冠";
              if (x == "s_crown_5") y = "5金冠";
              return y;
          }
        /// <summary>
        /// Runs on the UI thread through Invoke at the end of a scan; for tc_btn_detail it also
        /// turns sorting on for the result grid.
        /// </summary>
        private void SetButtonText(Telerik.WinControls.UI.RadButton button, string text)
        {
            button.Text = text;
            if (button.Name == "tc_btn_detail")
                tc_dgv_content.EnableSorting = true;
        }
        /// <summary>
        /// Scans one results page, passing the entered page number minus one to geturl as the page
        /// index, so input 3 requests index 2. Input that is not a positive integer shows a
        /// message, resets the box to 1 and focuses it.
        /// </summary>
        public void dgvcontent()
        {
            int l = 1;
            int txtnum = 0;
            if (int.TryParse(tc_txt_Goodsdpage.Text.Trim(), out txtnum) && txtnum>0)
            {
                l = txtnum - 1;
                try
                {
                    string url = geturl(tc_txt_Goodsdetail.Text.Trim(), this.baseUrl, l);
                    HtmlAgilityPack.HtmlNode doc = GetDOM(url);
                    // The per-item reads index document-wide lists of dealing and summary nodes by
                    // i, which assumes they appear in the same order as these item blocks.
                    HtmlAgilityPack.HtmlNodeCollection hnc = doc.SelectNodes("//div[@class='col item icon-datalink']");
                    if (hnc != null)
                    {
                        for (int i = 0; i < hnc.Count; i++)
                        {
                            try
                            {
                                // Checked before each item, so changing the button text to 开始分析
                                // elsewhere stops the scan before the next item.
                                if (tc_btn_detail.Text == "开始分析") break;
                                // Removing the inner HTML leaves only the block's own tags; the
                                // fourth quote-split token is the value of its second quoted
                                // attribute.
                                string itemId = hnc[i].OuterHtml.Replace(hnc[i].InnerHtml, "").Split('"')[3];//商品ID
                                // Sales are the number before 人 in the dealing text; text that is
                                // not a number throws and only this item is skipped.
                                long xiaoliang = Convert.ToInt64(doc.SelectNodes("//div[@class='col dealing']")[i].InnerText.Split('人')[0]);//销量
                                // The title is the text between title=" and the next "> in the
                                // summary heading.
                                string title = doc.SelectNodes("//h3[@class='summary']")[i].OuterHtml.Split(new string[] { "title=\"" }, StringSplitOptions.None)[1].Split(new string[] { "\">" }, StringSplitOptions.None)[0];//商品标题
                                string url1 = doc.SelectNodes("//h3[@class='summary']")[i].SelectSingleNode("./a").Attributes["href"].Value;//商品URL
                                // Price, seller name and location are picked by position among
                                // nested div children, so a change in div order shifts or breaks
                                // these reads.
                                string price = hnc[i].SelectNodes("div")[0].SelectNodes("div")[1].SelectNodes("div")[0].InnerText;//商品价格
                                // Postage is the div with class col end shipping here, while
                                // dgvcontents takes the second div of the same row.
                                string postage = hnc[i].SelectNodes("div")[0].SelectNodes("div")[1].SelectNodes("div[@class='col end shipping']")[0].InnerText.Trim();//商品运费
                                string wangwang = hnc[i].SelectNodes("div")[0].SelectNodes("div")[3].SelectNodes("div")[0].InnerText;//旺旺名
                                string address = hnc[i].SelectNodes("div")[0].SelectNodes("div")[3].SelectNodes("div")[2].InnerHtml;//旺旺地址
                                string pingfen = hnc[i].SelectNodes("div[@class='item-box']")[0].SelectNodes("div[@class='row service-box']")[0].InnerText.Replace("如实描述:", "").Trim();//旺旺评分
                                 string sHTML = HtmlFetcher.GetHtmlString(url1);
                                string fabushijian = "";
                                try
                                {
                                    // The delist time is taken from the &ends= parameter of the
                                    // item page, without its trailing 000, and converted by
                                    // getTime; on any exception xiajia stays empty.
                                    Match m = Regex.Match(sHTML, "&ends=(.*?)000&", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                                    if (m.Groups.Count == 2)
                                        fabushijian = getTime(m.Groups[1].Value).ToString();
                                }
                                catch { }
                                string xiajia = fabushijian;//商品下架时间
                                string type = "";
                                try
                                {
                                    // Searches the seller's listings for the title with JSON
                                    // output and keeps the last name that sits one line above a
                                    // "key":"cat entry as the category. With no match, m1[m1.Count
                                    // - 1] throws and type stays empty.
                                    string strSearch2 = "http://list.taobao.com/itemlist/default.htm?ratesumto=20&cat=0&nick=" + System.Web.HttpUtility.UrlEncode(wangwang) + "&fromPage=adSearch&q=" + System.Web.HttpUtility.UrlEncode(title, Encoding.GetEncoding("utf-8")) + "&ratesumfrom=0&viewIndex=1&_input_charset=utf-8&json=on&pSize=95";
                                    sHTML = HtmlFetcher.GetHtmlString(strSearch2);
                                    MatchCollection m1 = Regex.Matches(sHTML, "name\":\"(.*?)\",\t*\r\n\t*\"key\":\"cat", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                                    type = m1[m1.Count - 1].Groups[1].Value;
                                }
                                catch { }
                                string cat = type;//商品类目
                                string adress = hnc[i].SelectNodes("div")[0].SelectNodes("div")[4].SelectNodes("div")[1].InnerHtml;//商品地址说明
                                string arear = "";
                                string creditnum = "";
                                string shopttl = "";//旺旺等级
                                long ICCP = 0;
                                long SCCP = 0;
                                string zhuanhualv = "";//转化率
                                // The Tmall service icon in the location block marks a Tmall item,
                                // shop type 商城; any other item is handled as a C店 item.
                                if (adress.IndexOf("icon-pit icon-service-tianmao") > 0)
                                {//天猫商品
                                    arear = "商城";//店铺类型
                                    url1 = "http://detail.tmall.com/item.htm?id=" + itemId;
                                    HtmlAgilityPack.HtmlNode DOM = GetDOM(url1);
                                    // Retries the Tmall page up to three more times while GetDOM
                                    // returns null; if it is still null, the next line throws and
                                    // the item is skipped.
                                    for (int ij = 0; ij < 3 && DOM == null; ij++)
                                    {
                                        DOM = GetDOM(url1);
                                    }
                                    // The shop id is the fifth piece after splitting the
                                    // microscope-data meta tag on both shopId= and ;, so it
                                    // depends on how many ; come before shopId= in that tag.
                                    string sShopID = DOM.SelectNodes("//meta[@name='microscope-data']")[0].OuterHtml.Split(new string[] { "shopId=", ";" }, StringSplitOptions.None)[4];
                                    // One counter request carries keys for this item and its shop;
                                    // getinfo then picks single values out of the callback
                                    // response.
                                    string url2 = "http://count.tbcdn.cn/counter3?keys=DFX_200_1_" + itemId + ",ICVT_7_" + itemId + ",ICCP_1_" + itemId + ",SCCP_2_" + sShopID + "&callback=DT.mods.SKU.CountCenter.setReviewCount";
                                    string sHTML1 = GetString(url2, "", Encoding.Default);
                                    ICCP = getinfo(sHTML1, "ICCP_1_");
                                    SCCP = getinfo(sHTML1, "SCCP_2_");
                                    // Item count and seller level are not read for Tmall rows and
                                    // are shown as 无.
                                    creditnum = "无";//商品数
                                    shopttl = "无";//旺旺等级
                                    // The conversion rate is sales as a percentage of the SCCP_2_
                                    // counter; 30 sales over 1200 gives 2.50.
                                    zhuanhualv = (100d * xiaoliang / SCCP).ToString("0.00");
                                }
                                else
                                {  //C店商品
                                    arear = "C店";//店铺类型
                                    url1 = "http://item.taobao.com/item.htm?id=" + itemId;
                                    HtmlAgilityPack.HtmlNode DOM = GetDOM(url1);
                                    // The item count comes from the goodrate entry after its
                                    // colon, with 宝贝数 removed; if reading it throws, the tb-count
                                    // span is used instead.
                                    try
                                    {
                                        creditnum = DOM.SelectNodes("//li[@class='goodrate']")[0].InnerText.Split(new char[] { ':' })[1].Replace(" 宝贝数", "");//商品数
                                    }
                                    catch
                                    {
                                        creditnum = DOM.SelectNodes("//span[@class='tb-count']")[0].InnerText;//商品数
                                    }
                                    // Splitting the shop-rank HTML on /newrank/ and .gif leaves
                                    // the image name at index 1, so .../newrank/s_blue_3.gif gives
                                    // s_blue_3 and then 3钻; with no image, 4以下 is used.
                                    string[] words = DOM.SelectNodes("//span[@class='shop-rank']")[0].InnerHtml.Split(new string[] { "/newrank/", ".gif" }, StringSplitOptions.None);
                                    if (words.Length > 1)
                                        shopttl = creditnums(words[1]);//旺旺等级
                                    else
                                        shopttl = "4以下";//旺旺等级
                                    string sShopID = DOM.SelectNodes("//meta[@name='microscope-data']")[0].OuterHtml.Split(new string[] { "shopId=", ";" }, StringSplitOptions.None)[4];
                                    string url2 = "http://count.tbcdn.cn/counter3?keys=DFX_200_1_" + itemId + ",ICVT_7_" + itemId + ",ICCP_1_" + itemId + ",SCCP_2_" + sShopID + "&callback=DT.mods.SKU.CountCenter.setReviewCount";
                                    string sHTML1 = GetString(url2, "", Encoding.Default);
                                    ICCP = getinfo(sHTML1, "ICCP_1_");
                                    // For C店 items, SCCP holds the ICVT_7_ counter instead of
                                    // SCCP_2_, so the browse column and conversion rate come from
                                    // a different counter for each shop type.
                                    SCCP = getinfo(sHTML1, "ICVT_7_");
                                    zhuanhualv = (100d * xiaoliang / SCCP).ToString("0.00");
                                }
                                // In dgvadd's parameter order, SCCP fills the 浏览 column, ICCP 收藏,
                                // shopttl 心数, creditnum 好评 and arear 类型. url1 is now the rebuilt
                                // item URL, not the search result link.
                                this.Invoke(new delegatedgvcontent(this.dgvadd), new object[] { title, xiaoliang, xiajia, wangwang, SCCP, ICCP, zhuanhualv, price, shopttl, creditnum, pingfen, arear, cat, postage, address, url1 });
                            }
                            catch (Exception ex)
                            {
                                // WriteAllText replaces the log file's contents, so only the
                                // latest error of this scan remains; dgvcontents appends instead.
                                File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "错误日志.txt", ex.Message + ex.StackTrace, Encoding.Default);
                            }
                        }
                    }
                    // Reached after the item loop ends or breaks; resets the button text on the UI
                    // thread, which also turns sorting on.
                    this.Invoke(new ButtonTextHandler(this.SetButtonText), new object[] { tc_btn_detail, "开始分析" });
                }
                catch (Exception ex)
                {
                    File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "错误日志.txt", ex.Message + ex.StackTrace, Encoding.Default);
                }
            }
            else
            {
                MessageBox.Show("页数输入错误，请重新输入");
                tc_txt_Goodsdpage.Text = "1";
                tc_txt_Goodsdpage.Focus();
            }
        }


        /// <summary>
        /// Its signature matches dgvadd so rows can be marshalled through Invoke with a 16-element
        /// argument array in the same order.
        /// </summary>
        public delegate void delegatedgvcontent(string title, long xiaoliang, string xiajia, string wangwang, long liulan, long shoucang, string zhuanhua, string price, string xinyu, string haopinglv, string pingfen, string type, string cat, string postage, string adress, string url);
        /// <summary>
        /// Grows RowCount by one and fills cells 0 to 16 of the new last row, with cell 0 holding
        /// the 1-based row number. Exceptions are swallowed, so a failing row leaves the scan
        /// running.
        /// </summary>
        public void dgvadd(string title, long xiaoliang, string xiajia, string wangwang, long liulan, long shoucang, string zhuanhua, string price, string xinyu, string haopinglv, string pingfen, string type, string cat, string postage, string adress, string url)
        {
            try
            {
                int rowIndex = tc_dgv_content.RowCount;
                tc_dgv_content.RowCount++;
                tc_dgv_content.Rows[rowIndex].Cells[0].Value = rowIndex + 1;//序号
                tc_dgv_content.Rows[rowIndex].Cells[1].Value = title;//商品名
                tc_dgv_content.Rows[rowIndex].Cells[2].Value = xiaoliang;//销量
                tc_dgv_content.Rows[rowIndex].Cells[3].Value = xiajia;//下架时间
                tc_dgv_content.Rows[rowIndex].Cells[4].Value = wangwang;//旺旺
                tc_dgv_content.Rows[rowIndex].Cells[5].Value = liulan;//浏览
                tc_dgv_content.Rows[rowIndex].Cells[6].Value = shoucang;//收藏
                tc_dgv_content.Rows[rowIndex].Cells[7].Value = zhuanhua;//转化率
                tc_dgv_content.Rows[rowIndex].Cells[8].Value = price;//价格
                tc_dgv_content.Rows[rowIndex].Cells[9].Value = xinyu;//心数
                tc_dgv_content.Rows[rowIndex].Cells[10].Value = haopinglv;//好评
                tc_dgv_content.Rows[rowIndex].Cells[11].Value = pingfen;//评分
                tc_dgv_content.Rows[rowIndex].Cells[12].Value = type;//类型
                tc_dgv_content.Rows[rowIndex].Cells[13].Value = cat;//类目
                tc_dgv_content.Rows[rowIndex].Cells[14].Value = postage;//运费
                tc_dgv_content.Rows[rowIndex].Cells[15].Value = adress;//地址
                tc_dgv_content.Rows[rowIndex].Cells[16].Value = url;//url
            }
            catch
            {
            }
        }

        /// <summary>
        /// Scans page indexes 0 to the entered number minus one, so input 3 fetches indexes 0, 1
        /// and 2. It checks GetDOM's result for null, has no Tmall retry and no fallback for the C店
        /// item count, and appends errors to the log. Exceptions outside the per-item try are not
        /// caught here.
        /// </summary>
        public void dgvcontents()
        {
            int l = 1;
            int txtnum = 0;
            if (int.TryParse(tc_txt_Goodsdpage.Text.Trim(), out txtnum) && txtnum > 0)
            {
                l = txtnum - 1;
                // Stops between pages as well as between items once the button shows 开始分析.
                for (int j = 0; j < l + 1 && tc_btn_detail.Text != "开始分析"; j++)
                {
                    string url = geturl(tc_txt_Goodsdetail.Text.Trim(), this.baseUrl, j);//网址
                    HtmlAgilityPack.HtmlNode doc = GetDOM(url);//获得网页DOM
                    HtmlAgilityPack.HtmlNodeCollection hnc = doc == null ? null : doc.SelectNodes("//div[@class='col item icon-datalink']");//定位到宝贝集合
                    if (hnc != null)
                    {
                        for (int i = 0; i < hnc.Count; i++)
                        {
                            try
                            {
                                if (tc_btn_detail.Text == "开始分析") break;
                                string itemId = hnc[i].OuterHtml.Replace(hnc[i].InnerHtml, "").Split('"')[3];//商品ID
                                long xiaoliang = Convert.ToInt64(doc.SelectNodes("//div[@class='col dealing']")[i].InnerText.Split('人')[0]);//销量
                                string title = doc.SelectNodes("//h3[@class='summary']")[i].OuterHtml.Split(new string[] { "title=\"" }, StringSplitOptions.None)[1].Split(new string[] { "\">" }, StringSplitOptions.None)[0];//商品标题
                                string url1 = doc.SelectNodes("//h3[@class='summary']")[i].SelectSingleNode("./a").Attributes["href"].Value;//商品URL
                                string price = hnc[i].SelectNodes("div")[0].SelectNodes("div")[1].SelectNodes("div")[0].InnerText;//商品价格
                                // Postage is the second div of the price row here, not the col end
                                // shipping div that dgvcontent selects.
                                string postage = hnc[i].SelectNodes("div")[0].SelectNodes("div")[1].SelectNodes("div")[1].InnerText.Trim();//商品运费
                                string wangwang = hnc[i].SelectNodes("div")[0].SelectNodes("div")[3].SelectNodes("div")[0].InnerText;//旺旺名
                                string address = hnc[i].SelectNodes("div")[0].SelectNodes("div")[3].SelectNodes("div")[2].InnerHtml;//旺旺地址
                                string pingfen = hnc[i].SelectNodes("div[@class='item-box']")[0].SelectNodes("div[@class='row service-box']")[0].InnerText.Replace("如实描述:", "").Trim();//旺旺评分
                                string sHTML = HtmlFetcher.GetHtmlString(url1);
                                string fabushijian = "";
                                try
                                {
                                    Match m = Regex.Match(sHTML, "&ends=(.*?)000&", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                                    if (m.Groups.Count == 2)
                                        fabushijian = getTime(m.Groups[1].Value).ToString();
                                }
                                catch { }
                               string xiajia = fabushijian;//商品下架时间
                               string type = "";
                               try
                               {
                                   string strSearch2 = "http://list.taobao.com/itemlist/default.htm?ratesumto=20&cat=0&nick=" + System.Web.HttpUtility.UrlEncode(wangwang) + "&fromPage=adSearch&q=" + System.Web.HttpUtility.UrlEncode(title, Encoding.GetEncoding("utf-8")) + "&ratesumfrom=0&viewIndex=1&_input_charset=utf-8&json=on&pSize=95";
                                   sHTML = HtmlFetcher.GetHtmlString(strSearch2);
                                   MatchCollection m1 = Regex.Matches(sHTML, "name\":\"(.*?)\",\t*\r\n\t*\"key\":\"cat", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                                   type = m1[m1.Count - 1].Groups[1].Value;
                               }
                               catch { }
                                string cat = type;//商品类目
                                string adress = hnc[i].SelectNodes("div")[0].SelectNodes("div")[4].SelectNodes("div")[1].InnerHtml;//商品地址说明
                                string arear = "";
                                string creditnum = "";
                                string shopttl = "";//旺旺等级
                                long ICCP = 0;
                                long SCCP = 0;
                                string zhuanhualv = "";//转化率

                                if (adress.IndexOf("icon-pit icon-service-tianmao") > 0)
                                {//天猫商品
                                    arear = "商城";//店铺类型
                                    url1 = "http://detail.tmall.com/item.htm?id=" + itemId;
                                    HtmlAgilityPack.HtmlNode DOM = GetDOM(url1);
                                    string sShopID = DOM.SelectNodes("//meta[@name='microscope-data']")[0].OuterHtml.Split(new string[] { "shopId=", ";" }, StringSplitOptions.None)[4];
                                    string url2 = "http://count.tbcdn.cn/counter3?keys=DFX_200_1_" + itemId + ",ICVT_7_" + itemId + ",ICCP_1_" + itemId + ",SCCP_2_" + sShopID + "&callback=DT.mods.SKU.CountCenter.setReviewCount";
                                    string sHTML1 = GetString(url2, "", Encoding.Default);
                                    ICCP = getinfo(sHTML1, "ICCP_1_");
                                    SCCP = getinfo(sHTML1, "SCCP_2_");
                                    creditnum = "无";//商品数
                                    shopttl = "无";//旺旺等级
                                    zhuanhualv = (100d * xiaoliang / SCCP).ToString("0.00");
                                }
                                else
                                {  //C店商品
                                    arear = "C店";//店铺类型
                                    url1 = "http://item.taobao.com/item.htm?id=" + itemId;
                                    HtmlAgilityPack.HtmlNode DOM = GetDOM(url1);
                                    // Without the tb-count fallback used in dgvcontent, a page
                                    // with no goodrate entry throws and the item is skipped.
                                    creditnum = DOM.SelectNodes("//li[@class='goodrate']")[0].InnerText.Split(new char[] { ':' })[1].Replace(" 宝贝数", "");//商品数
                                    string[] words = DOM.SelectNodes("//span[@class='shop-rank']")[0].InnerHtml.Split(new string[] { "/newrank/", ".gif" }, StringSplitOptions.None);
                                    if (words.Length > 1)
                                        shopttl = creditnums(words[1]);//旺旺等级
                                    else
                                        shopttl = "4以下";//旺旺等级
                                    string sShopID = DOM.SelectNodes("//meta[@name='microscope-data']")[0].OuterHtml.Split(new string[] { "shopId=", ";" }, StringSplitOptions.None)[4];
                                    string url2 = "http://count.tbcdn.cn/counter3?keys=DFX_200_1_" + itemId + ",ICVT_7_" + itemId + ",ICCP_1_" + itemId + ",SCCP_2_" + sShopID + "&callback=DT.mods.SKU.CountCenter.setReviewCount";
                                    string sHTML1 = GetString(url2, "", Encoding.Default);
                                    ICCP = getinfo(sHTML1, "ICCP_1_");
                                    SCCP = getinfo(sHTML1, "ICVT_7_");
                                    zhuanhualv = (100d * xiaoliang / SCCP).ToString("0.00");
                                }
                                this.Invoke(new delegatedgvcontent(this.dgvadd), new object[] { title, xiaoliang, xiajia, wangwang, SCCP, ICCP, zhuanhualv, price, shopttl, creditnum, pingfen, arear, cat, postage, address, url1 });
                            }
                            catch (Exception ex)
                            {
                                // Appends, so errors from every item and page stay in the log.
                                File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "错误日志.txt", ex.Message + ex.StackTrace, Encoding.Default);
                            }
                        }
                    }
                }
                // Runs after all pages are done or the scan has stopped, restoring the button text
                // and turning grid sorting on.
                this.Invoke(new ButtonTextHandler(this.SetButtonText), new object[] { tc_btn_detail, "开始分析" });
            }
            else
            {
                MessageBox.Show("页数输入错误，请重新输入");
                tc_txt_Goodsdpage.Text = "1";
                tc_txt_Goodsdpage.Focus();
            }
        }
        #endregion
        #region 缺省词
        /// <summary>
        /// With a non-empty keyword, pressing 开始 enables MorenSearchTimer, relabels the button 结束
        /// and locks the keyword box; pressing again stops the timer and unlocks the box.
        /// </summary>
        private void ToggleMonitoring(object sender, EventArgs e)
        {
            if (tc_txt_change_moren.Text.Trim() == "")
                MessageBox.Show("关键词不能为空");
            else
                if (tc_btnChangemoren.Text == "开始")
                {
                    MorenSearchTimer.Enabled = true;
                    tc_btnChangemoren.Text = "结束";
                    tc_txt_change_moren.Enabled = false;
                }
                else
                {
                    MorenSearchTimer.Enabled = false;
                    tc_btnChangemoren.Text = "开始";
                    tc_txt_change_moren.Enabled = true;
                }
        }
        private void MorenSearchTimer_Tick(object sender, EventArgs e)
        {
            // The interval is set to 15 seconds inside the tick, so the timer's designer interval
            // applies to the first tick only.
            MorenSearchTimer.Interval = 15000;
            morenChange();
        }
        public void morenChange()
        {
            // Builds a grid-style search URL from the keyword, with GetDateKey supplying the end
            // of the initiative_id parameter.
            string url = "http://s.taobao.com/search?q=" + tc_txt_change_moren.Text.Trim() + "&style=grid&initiative_id = staobaoz_" + GetDateKey();
            HtmlAgilityPack.HtmlNode doc = GetDOM(url);
            HtmlAgilityPack.HtmlNodeCollection hnc = doc == null ? null : doc.SelectNodes("//h3[@class='summary']");
            if (hnc != null)
            {
                // Writes the summary titles into currentTitles by position; slots beyond this
                // page's count keep their values from earlier ticks.
                for (int i = 0; i < hnc.Count; i++)
                    currentTitles[i] = hnc[i].InnerText;
                // Compares the first 44 slots and logs a time row on the UI thread when any title
                // differs from the previous tick; null previous slots count as unchanged.
                if (!this.TitlesUnchanged(currentTitles, previousTitles, 44))
                    this.Invoke(new delegatedgvadd(this.AddTimeLogRow), new object[] { });
                // Copies after every successful fetch, changed or not, so the next tick compares
                // against this one.
                this.CopyTitles(currentTitles, previousTitles, 44);

            }
        }
        /// <summary>
        /// Seconds between the newest row, whose time is already set, and the row above it, with
        /// times in H:mm:ss form.
        /// </summary>
        public int intTime(Telerik.WinControls.UI.RadGridView dgv)
        {
            // Reads the second-to-last and last rows' time cells and splits each into hour, minute
            // and second parts.
            string str1 = dgv.Rows[dgv.Rows.Count - 2].Cells[0].Value.ToString();
            string[] times1 = str1.Split(new char[] { ':' });
            string str2 = dgv.Rows[dgv.Rows.Count - 1].Cells[0].Value.ToString();
            string[] times2 = str2.Split(new char[] { ':' });
            int iTemp = Convert.ToInt32(times2[0]) * 3600 + Convert.ToInt32(times2[1]) * 60 + Convert.ToInt32(times2[2]) - Convert.ToInt32(times1[0]) * 3600 - Convert.ToInt32(times1[1]) * 60 - Convert.ToInt32(times1[2]);
            // A negative difference means midnight passed between the rows, so a day is added:
            // 23:59:50 then 0:00:10 gives 10 - 86390 = -86380, plus 86400 = 20.
            if (iTemp < 0) iTemp = iTemp + 24 * 3600;
            return iTemp;
        }
        /// <summary>
        /// Copies the first count entries position by position; both arrays must hold at least
        /// count slots.
        /// </summary>
        private void CopyTitles(string[] source, string[] target, int count)
        {
            for (int i = 0; i < count; i++)
                target[i] = source[i];
        }

        /// <summary>
        /// Adds a row with the current time and, after the first row, the seconds since the
        /// previous logged change. Exceptions are swallowed so a failing row does not stop the
        /// timer.
        /// </summary>
        private void AddTimeLogRow()
        {
            try
            {
                int rowIndex = RankGrid1.RowCount;
                RankGrid1.RowCount++;
                // The first row has no earlier time, so its interval cell is left blank.
                if (RankGrid1.Rows.Count > 1)
                {
                    // The time is written before intTime runs because intTime reads this new last
                    // row.
                    RankGrid1.Rows[rowIndex].Cells[0].Value = DateTime.Now.ToLongTimeString();
                    RankGrid1.Rows[rowIndex].Cells[1].Value = intTime(RankGrid1);
                }
                else
                {
                    RankGrid1.Rows[rowIndex].Cells[0].Value = DateTime.Now.ToLongTimeString();
                    RankGrid1.Rows[rowIndex].Cells[1].Value = "";
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Returns false when any compared slot has a non-null previous value that differs from the
        /// current one; null previous slots are skipped, so an all-null previous array always gives
        /// true.
        /// </summary>
        private bool TitlesUnchanged(string[] current, string[] previous, int count)
        {
            bool result = true;
            for (int i = 0; i < count; i++)
            {
                if (previous[i] != null && previous[i] != current[i]) result = false;
            }
            return result;
        }
        #endregion

    }
}
