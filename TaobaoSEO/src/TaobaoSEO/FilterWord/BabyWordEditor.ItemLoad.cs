/*
 * Fetches a shop item's back-office page using the session cookie and pulls its title, category,
 * main image URL and property values out of the HTML, using HtmlAgilityPack XPath queries and
 * plain string splitting. It then saves the item and its property keywords to SQLite.
 * LoadItemDetails drives fetch, parse and save, changing controls only through Invoke with the
 * small setter methods below, and ends by running OnSaveCompleted on the UI thread. Parsed
 * properties collect in SelectedKeywords and UnselectedKeywords as a label followed by values each
 * ended with "@+@". The new row id, kept on TitleLabel.Tag, links the NoSXC keyword rows and is
 * what the context-menu handler later uses to read them back into a UGetWordControl editor.
 */
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using ZalroLio.Common;
using KeywordCount = userLib.getCommWord;
using userLib;

namespace TaobaoSEO.FilterWord
{
    public partial class BabyWordEditor : UserControl
    {
        /// <summary>
        /// Sends a GET with the given cookie string and returns the whole response body as text;
        /// any exception, including the 30-second timeout, reaches the caller, which relies on it
        /// to trigger its retry.
        /// </summary>
        public string GetString(string url, string cookie)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                // ContentType on a GET only describes a request body; how the response is decoded
                // is decided at the StreamReader below.
                req.ContentType = "text/html;charset=GBK";
                req.Method = "GET";
                req.Timeout = 30000;
                // The "name:value" form is parsed by Headers.Add into a Cookie header carrying the
                // raw cookie string as given.
                req.Headers.Add("cookie:" + cookie);
                req.UserAgent = "Mozilla/5.0 (Windows NT 6.1) AppleWebKit/537.1 (KHTML, like Gecko) Chrome/21.0.1180.89 Safari/537.1";
                // This assignment replaces the one above, so only this user-agent string is sent.
                req.UserAgent = "Mozilla/5.0 (Windows NT 6.1) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/30.0.1599.101 Safari/537.36";
                HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
                // Encoding.Default is the machine's ANSI code page, so decoding follows the local
                // system setting and ignores any charset in the response headers.
                StreamReader sr = new StreamReader(resp.GetResponseStream(), Encoding.Default);
                string html = sr.ReadToEnd();
                sr.Close();
                resp.Close();
                return html;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Every control change goes through Invoke, so this method can run off the UI thread.
        /// Exceptions from parsing or saving reset the button text and end the load.
        /// </summary>
        private void LoadItemDetails(string url)
        {
            // Created outside the inner try so the outermost catch can still use it to restore the
            // button text.
            ControlTextSetter d = new ControlTextSetter(SetControlText);
            try
            {
                ControlBoolSetter enableSetter = new ControlBoolSetter(SetControlEnabled);
                RadTextBoxBoolSetter readOnlySetter = new RadTextBoxBoolSetter(SetTextBoxReadOnly);
                string html = "";
                try
                {
                    html = GetString(url, UserSession.BackOfficeCookie);
                    // A page counts as an item page only if it contains one of the two basic-info
                    // headings or the "next step, fill in item info" marker; the last marker
                    // identifies the publish-wizard layout parsed at 175. A login page, for
                    // example, has none of them, so the input is cleared and unlocked, the button
                    // text restored, and the load ends.
                    if (html.IndexOf("宝贝基本信息") == -1 && html.IndexOf("商品基本信息") == -1 && !(html.IndexOf("下一步，请填写商品信息") > -1))
                    {
                        MessageBox.Show("无法获取宝贝信息，可能原因：宝贝链接有误或者登录cookie失效，请检查链接或尝试窗体右下角重新登录！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Invoke(d, radTextBox6, "");
                        Invoke(d, radButton5, "获取此宝贝信息");
                        Invoke(d, ItemIdLabel, "");
                        Invoke(readOnlySetter, radTextBox6, false);
                        return;
                    }
                    // An error-code message or the "cannot edit an item that is not yours" text
                    // means the link belongs to another shop, which gets the same reset as above.
                    if (html.IndexOf("本次操作错误码为") > -1 || html.IndexOf("您不能编辑不是自己的宝贝") > -1)
                    {
                        MessageBox.Show("您输入的宝贝链接不是本店宝贝，请重新填写", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Invoke(d, radTextBox6, "");
                        Invoke(d, radButton5, "获取此宝贝信息");
                        Invoke(d, ItemIdLabel, "");
                        Invoke(readOnlySetter, radTextBox6, false);
                        return;
                    }
                    if (string.IsNullOrEmpty(html))
                    {
                        System.Threading.Thread.Sleep(20);
                        html = GetString(url, UserSession.BackOfficeCookie);
                    }
                }
                catch
                {
                    // Any exception from the first fetch gets one retry after 20 ms; a page
                    // obtained on retry goes straight to parsing without the marker checks above.
                    System.Threading.Thread.Sleep(20);
                    try
                    {
                        html = GetString(url, UserSession.BackOfficeCookie);
                    }
                    catch
                    {
                        // Unlike the checks above, this path restores only the button text and
                        // leaves radTextBox6 and ItemIdLabel as they are.
                        MessageBox.Show("由于网络阻塞，无法获取宝贝信息，请稍后再获取", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Invoke(d, radButton5, "获取此宝贝信息");
                        return;
                    }
                }
                // The string html is still used below for split-based parsing alongside these
                // XPath queries on docNode.
                HtmlAgilityPack.HtmlDocument htmlDocument = new HtmlAgilityPack.HtmlDocument();
                htmlDocument.LoadHtml(html);
                HtmlNode docNode = htmlDocument.DocumentNode;
                string s = "";
                string strTemp = "";
                ControlStatusTextSetter d2 = new ControlStatusTextSetter(SetControlTag);
                // Without the wizard marker the page is the edit layout; with it, the else branch
                // parses the wizard layout.
                if (html.IndexOf("下一步，请填写商品信息") == -1)
                {
                    try
                    {
                        // Takes the text after the first "<li>类目：" up to the next '<'. Example:
                        // "<li>类目： A &gt; B</li>" gives "A > B" after trimming and decoding. If
                        // the marker is absent, index [1] throws and the cate-title fallback runs.
                        s = html.Split(new string[]
                        {
                            "<li>类目："
                        }, StringSplitOptions.None)[1];
                        int num = s.IndexOf('<');
                        string text = HttpUtility.HtmlDecode(s.Substring(0, num).Trim());
                        Invoke(d, CategoryTextBox, HttpUtility.HtmlDecode(text));
                    }
                    catch
                    {
                        try
                        {
                            // Fallback: the category is the span text after "类目：" with its last
                            // character dropped, e.g. "类目：T恤)" gives "T恤".
                            HtmlNode htmlNode = docNode.SelectSingleNode("//span[@class='cate-title']");
                            s = HttpUtility.HtmlDecode(htmlNode.InnerText);
                            string text2 = "类目：";
                            int num2 = s.IndexOf(text2);
                            s = s.Substring(num2 + text2.Length);
                            s = s.Substring(0, s.Length - 1);
                            Invoke(d, CategoryTextBox, HttpUtility.HtmlDecode(s));
                        }
                        catch
                        {
                            // If neither category source parses, the category is left empty and
                            // the load goes on.
                            Invoke(d, CategoryTextBox, "");
                        }
                    }
                    try
                    {
                        // The title input has id TitleID on one page layout and field-title on
                        // another; a missing or empty title is treated as a foreign item. A
                        // missing value attribute throws into the empty catch, leaving lblName
                        // unchanged while the load continues.
                        HtmlNode htmlNode2 = docNode.SelectSingleNode("//input[@id='TitleID']");
                        if (htmlNode2 == null)
                            htmlNode2 = docNode.SelectSingleNode("//input[@id='field-title']");
                        if (htmlNode2 != null && htmlNode2.Attributes["value"].Value != "")
                        {
                            Invoke(d, lblName, htmlNode2.Attributes["value"].Value);
                        }
                        else
                        {
                            MessageBox.Show("您输入的宝贝链接不是本店宝贝，请重新填写", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            Invoke(d, radTextBox6, "");
                            Invoke(d, radButton5, "获取此宝贝信息");
                            Invoke(d, ItemIdLabel, "");
                            Invoke(readOnlySetter, radTextBox6, false);
                            return;
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        // The hidden picUrl1 value is the main image URL; it is kept in strTemp
                        // for the bbTuUrl column and also stored on lblName.Tag.
                        HtmlNode htmlNode3 = docNode.SelectSingleNode("//input[@type='hidden' and @name='picUrl1']");
                        if (htmlNode3 != null)
                        {
                            strTemp = htmlNode3.Attributes["value"].Value;
                            Invoke(d2, lblName, strTemp);
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        // With RemoveEmptyEntries, array[1] is the first h4's content when text
                        // precedes it. For example "x<h4>Name</h4>y" gives ["x","Name","y"], so
                        // the title is "Name".
                        string[] array = html.Split(new string[]
                        {
                            "<h4>",
                            "</h4>"
                        }, StringSplitOptions.RemoveEmptyEntries);
                        HtmlNode htmlNode4 = docNode.SelectSingleNode("//div[@class='ks-switchable-content']");
                        // The first anchor's content is array2[1]; splitting that on src=" and ">
                        // leaves the image URL at index 1, e.g. '<img src="u.jpg">' gives "u.jpg".
                        // Any missing piece throws into the empty catch, leaving title and image
                        // unset.
                        string[] array2 = htmlNode4.InnerHtml.Split(new string[]
                        {
                            "<a href=\"#\">",
                            "</a>"
                        }, StringSplitOptions.RemoveEmptyEntries);
                        Invoke(d, lblName, array[1]);
                        strTemp = array2[1].Split(new string[]
                        {
                            "src=\"",
                            "\">"
                        }, StringSplitOptions.RemoveEmptyEntries)[1];
                        Invoke(d2, lblName, strTemp);
                    }
                    catch
                    {
                    }
                }
                // Mall-type shops ("商城") are parsed here; every other shop type uses the
                // itemproperties list in the else branch at 331.
                if (UserSession.ShopInfo.DPLX == "商城")
                {
                    if (html.IndexOf("下一步，请填写商品信息") == -1)
                    {
                        try
                        {
                            HtmlNode hm2 = docNode.SelectSingleNode("//input[@name='_fma.pu._0.du' and @checked='checked']");
                            // When J_module-property yields four or fewer rows, J_item-property
                            // replaces it even if that query finds nothing, in which case no
                            // properties are read.
                            HtmlNodeCollection htmlNodeCollection = docNode.SelectNodes("//div[@id='J_module-property']/div/ul/li");
                            if (htmlNodeCollection == null || htmlNodeCollection.Count <= 4)
                                htmlNodeCollection = docNode.SelectNodes("//div[@id='J_item-property']/div/ul/li");
                            if (htmlNodeCollection != null)
                            {
                                for (int i = 0; i < htmlNodeCollection.Count; i++)
                                {
                                    StringBuilder sb = new StringBuilder();
                                    StringBuilder sb2 = new StringBuilder();
                                    HtmlNode htmlNode5 = htmlNodeCollection[i].SelectSingleNode("./label");
                                    if (htmlNode5 != null)
                                    {
                                        string text3 = htmlNode5.InnerText.Trim();
                                        // Brand, main-image source, article number and any label
                                        // containing "价格" are skipped. Each other row adds one
                                        // entry to both lists, each beginning with the label, e.g.
                                        // "颜色：".
                                        if (!(text3 == "品牌：") && !(text3 == "主图来源：") && !(text3 == "货号：") && text3.IndexOf("价格") <= -1)
                                        {
                                            sb.Append(text3);
                                            sb2.Append(text3);
                                            // Any input in the row takes priority: a checkbox list
                                            // is split by checked state, otherwise the text
                                            // input's value is used. A select is read only when
                                            // the row has no input, and rows with neither add
                                            // nothing.
                                            HtmlNode htmlNode6 = htmlNodeCollection[i].SelectSingleNode("./span/ul/li/input[@type='text']");
                                            HtmlNode htmlNode7 = htmlNodeCollection[i].SelectSingleNode("./span/ul/li/select");
                                            HtmlNode htmlNode8 = htmlNodeCollection[i].SelectSingleNode("./span/ul/li/input");
                                            HtmlNode htmlNode9 = htmlNodeCollection[i].SelectSingleNode("./span/ul/li/input[@type='checkbox']");
                                            HtmlNode htmlNode10 = htmlNodeCollection[i].SelectSingleNode("./span/ul");
                                            if (htmlNode8 != null)
                                            {
                                                if (htmlNode9 != null)
                                                {
                                                    HtmlNodeCollection htmlNodeCollection2 = htmlNode10.SelectNodes("./li");
                                                    for (int j = 0; j < htmlNodeCollection2.Count; j++)
                                                    {
                                                        // The presence of a checked attribute decides the
                                                        // list. Example: a checked "红色" and an unchecked
                                                        // "蓝色" under "颜色：" give Selected "颜色：红色@+@" and
                                                        // Unselected "颜色：蓝色@+@".
                                                        if (htmlNodeCollection2[j].SelectSingleNode("./input").Attributes["checked"] != null)
                                                        {
                                                            sb.Append(htmlNodeCollection2[j].InnerText.Trim() + "@+@");
                                                        }
                                                        else
                                                        {
                                                            sb2.Append(htmlNodeCollection2[j].InnerText.Trim() + "@+@");
                                                        }
                                                    }
                                                    SelectedKeywords.Add(sb.ToString());
                                                    UnselectedKeywords.Add(sb2.ToString());
                                                }
                                                else
                                                {
                                                    // The text value is appended directly after the
                                                    // label with no "@+@", and the unselected entry
                                                    // holds only the label.
                                                    if (htmlNode6.Attributes["value"].Value != "")
                                                        sb.Append(htmlNode6.Attributes["value"].Value);
                                                    SelectedKeywords.Add(sb.ToString());
                                                    UnselectedKeywords.Add(sb2.ToString());
                                                }
                                            }
                                            else
                                            {
                                                if (htmlNode7 != null)
                                                {
                                                    string innerHtml = htmlNode7.InnerHtml.Trim();
                                                    // The inner HTML is split on "<option" and the loop
                                                    // starts at 1, so the first segment is never read.
                                                    // Each later segment contributes the text after its
                                                    // first '>', and any occurrence of "selected" in the
                                                    // segment puts it in the selected list.
                                                    string[] array4 = innerHtml.Split(new string[]
                                                    {
                                                        "<option"
                                                    }, StringSplitOptions.RemoveEmptyEntries);
                                                    for (int j = 1; j < array4.Length; j++)
                                                    {
                                                        string text4 = array4[j].Substring(array4[j].IndexOf('>') + 1).Trim();
                                                        if (array4[j].IndexOf("selected") > -1)
                                                            sb.Append(text4 + "@+@");
                                                        else
                                                            sb2.Append(text4 + "@+@");
                                                    }
                                                    SelectedKeywords.Add(sb.ToString());
                                                    UnselectedKeywords.Add(sb2.ToString());
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // Wizard-layout mall pages store properties as name/value cell pairs; i
                        // advances by two per pair. An empty name cell ends the scan, and "品牌"
                        // skips its value cell. With an odd number of cells, the last name has no
                        // partner, and indexing i + 1 throws into the outermost catch, ending the
                        // load before anything is saved.
                        HtmlNode htmlNode11 = docNode.SelectSingleNode("//table[@class='propTable']");
                        HtmlNodeCollection htmlNodeCollection3 = htmlNode11 == null ? null : htmlNode11.SelectNodes(".//td");
                        for (int i = 0; htmlNodeCollection3 != null && i < htmlNodeCollection3.Count; i++)
                        {
                            if (htmlNodeCollection3[i].InnerText.Trim().Equals(""))
                            {
                                break;
                            }
                            if (htmlNodeCollection3[i].InnerText.Trim().Equals("品牌"))
                            {
                                i++;
                            }
                            else
                            {
                                // The value text has "举报" and "修改" removed and is split on ','.
                                // Only SelectedKeywords gets these entries; for example, name "材质"
                                // with value "棉" gives "材质：棉@+@".
                                if (htmlNodeCollection3[i + 1].InnerText.Replace("举报", "").Replace("修改", "").Trim().Split(new char[]
                                {
                                    ','
                                }).Length <= 1)
                                {
                                    SelectedKeywords.Add(htmlNodeCollection3[i].InnerText.Trim() + "：" + htmlNodeCollection3[i + 1].InnerText.Replace("举报", "").Replace("修改", "").Trim() + "@+@");
                                }
                                else
                                {
                                    string text5 = "";
                                    // With several parts, each is followed by "@+@": "棉,麻" gives
                                    // "材质：棉@+@麻@+@".
                                    for (int j = 0; j < htmlNodeCollection3[i + 1].InnerText.Replace("举报", "").Replace("修改", "").Trim().Split(new char[]
                                    {
                                        ','
                                    }).Length; j++)
                                    {
                                        text5 = text5 + htmlNodeCollection3[i + 1].InnerText.Replace("举报", "").Replace("修改", "").Trim().Split(new char[]
                                        {
                                            ','
                                        })[j] + "@+@";
                                    }
                                    SelectedKeywords.Add(htmlNodeCollection3[i].InnerText.Trim() + "：" + text5);
                                }
                                i++;
                            }
                        }
                    }
                }
                else
                {
                    // Non-mall shops use the same label filter, but the priority is a text input
                    // directly under span, then a select, then a checkbox or radio list. Unlike
                    // the mall branch, a text value here is ended with "@+@".
                    HtmlNode htmlNode12 = docNode.SelectSingleNode("//li[@id='itemproperties']");
                    if (htmlNode12 != null)
                    {
                        HtmlNodeCollection htmlNodeCollection4 = htmlNode12.SelectNodes("./span/div/div/ul/li");
                        if (htmlNodeCollection4 != null)
                        {
                            for (int i = 0; i < htmlNodeCollection4.Count; i++)
                            {
                                StringBuilder sb3 = new StringBuilder();
                                StringBuilder sb4 = new StringBuilder();
                                HtmlNode htmlNode13 = htmlNodeCollection4[i].SelectSingleNode("./label");
                                if (htmlNode13 != null)
                                {
                                    string text6 = htmlNode13.InnerText.Trim();
                                    if (!(text6 == "品牌：") && !(text6 == "主图来源：") && !(text6 == "货号：") && text6.IndexOf("价格") <= -1)
                                    {
                                        sb3.Append(text6);
                                        sb4.Append(text6);
                                        HtmlNode htmlNode14 = htmlNodeCollection4[i].SelectSingleNode("./span/input[@type='text']");
                                        HtmlNode htmlNode15 = htmlNodeCollection4[i].SelectSingleNode("./span/ul/li/select");
                                        HtmlNode htmlNode16 = htmlNodeCollection4[i].SelectSingleNode("./span/ul/li/input");
                                        if (htmlNode14 != null)
                                        {
                                            if (htmlNode14.Attributes["value"].Value != "")
                                                sb3.Append(htmlNode14.Attributes["value"].Value + "@+@");
                                            UnselectedKeywords.Add(sb4.ToString());
                                            SelectedKeywords.Add(sb3.ToString());
                                        }
                                        else
                                        {
                                            if (htmlNode15 != null)
                                            {
                                                string innerHtml2 = htmlNode15.InnerHtml.Trim();
                                                string[] array4 = innerHtml2.Split(new string[]
                                                {
                                                    "<option"
                                                }, StringSplitOptions.RemoveEmptyEntries);
                                                for (int j = 1; j < array4.Length; j++)
                                                {
                                                    string text4 = array4[j].Substring(array4[j].IndexOf('>') + 1).Trim();
                                                    if (array4[j].IndexOf("selected") > -1)
                                                        sb3.Append(text4 + "@+@");
                                                    else
                                                        sb4.Append(text4 + "@+@");
                                                }
                                                SelectedKeywords.Add(sb3.ToString());
                                                UnselectedKeywords.Add(sb4.ToString());
                                            }
                                            else
                                            {
                                                if (htmlNode16 != null)
                                                {
                                                    // "../../li" climbs from the first input to its ul
                                                    // and takes every li in it, so the whole option list
                                                    // is read, split by checked state.
                                                    HtmlNodeCollection htmlNodeCollection5 = htmlNode16.SelectNodes("../../li");
                                                    for (int j = 0; j < htmlNodeCollection5.Count; j++)
                                                    {
                                                        if (htmlNodeCollection5[j].SelectSingleNode("./input").Attributes["checked"] != null)
                                                        {
                                                            sb3.Append(htmlNodeCollection5[j].InnerText.Trim() + "@+@");
                                                        }
                                                        else
                                                        {
                                                            sb4.Append(htmlNodeCollection5[j].InnerText.Trim() + "@+@");
                                                        }
                                                    }
                                                    SelectedKeywords.Add(sb3.ToString());
                                                    UnselectedKeywords.Add(sb4.ToString());
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The insert and "select max(id)" run as one command, and ExecuteScalar returns
                // the max(id) result, which is taken as the new item row's id.
                string cmdText = "insert into bbCK (bbId,ckName,bbName,bbUrl,bbTuUrl,bbLm,createDate,bbtag,userName) values(@bbId,@ckName,@bbName,@bbUrl,@bbTuUrl,@bbLm,@createDate,@bbtag,@userName);select max(id) from bbCK";
                // The values are read from the controls filled above through Invoke, with strTemp
                // supplying the image URL; ckName starts as "未命名".
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@bbId", ItemIdLabel.Text),
                    new SQLiteParameter("@ckName", "未命名"),
                    new SQLiteParameter("@bbName", lblName.Text),
                    new SQLiteParameter("@bbUrl", radTextBox6.Text.Trim()),
                    new SQLiteParameter("@bbTuUrl", strTemp),
                    new SQLiteParameter("@bbLm", CategoryTextBox.Text),
                    new SQLiteParameter("@createDate", ConvertHelper.GetDateTime(lblCreate.Text)),
                    new SQLiteParameter("@bbtag","0"),
                    new SQLiteParameter("@userName",UserSession.DataFolder)
                };
                string newId = KeywordDatabase.ExecuteScalar(cmdText, parameters).ToString();
                // Invoke is synchronous, so TitleLabel.Tag already holds the new id when the loops
                // below read it for bbkuid.
                Invoke(d2, TitleLabel, newId);
                // Selected entries are stored with tag "1" and unselected ones with tag "0", all
                // under the same bbkuid; entries holding only a label are stored too.
                for (int i = 0; i < SelectedKeywords.Count; i++)
                {
                    cmdText = "insert into NoSXC (keyWord,tag,bbkuid) values(@keyWord,@tag,@bbkuid)";
                    parameters = new SQLiteParameter[]
                    {
                        new SQLiteParameter("@keyWord",SelectedKeywords[i]),
                        new SQLiteParameter("@tag","1"),
                        new SQLiteParameter("@bbkuid",TitleLabel.Tag.ToString())
                    };
                    KeywordDatabase.ExecuteNonQuery(cmdText, parameters);
                }
                for (int i = 0; i < UnselectedKeywords.Count; i++)
                {
                    cmdText = "insert into NoSXC (keyWord,tag,bbkuid) values(@keyWord,@tag,@bbkuid)";
                    parameters = new SQLiteParameter[]
                    {
                        new SQLiteParameter("@keyWord",UnselectedKeywords[i]),
                        new SQLiteParameter("@tag","0"),
                        new SQLiteParameter("@bbkuid",TitleLabel.Tag.ToString())
                    };
                    KeywordDatabase.ExecuteNonQuery(cmdText, parameters);
                }

                // Disabling radButton5 is the signal radMenuItem1_Click checks to decide that an
                // item has been loaded.
                Invoke(d, radButton5, "获取此宝贝信息");
                Invoke(enableSetter, radButton5, false);
                // Runs OnSaveCompleted on the UI thread once every keyword row has been inserted.
                CompleteHandler completeHandler = new CompleteHandler(OnSaveCompleted);
                Invoke(completeHandler);
            }
            catch
            {
                // Any exception that escapes the inner handlers, including one raised during the
                // inserts, restores only the button text; rows inserted before the failure remain.
                Invoke(d, radButton5, "获取此宝贝信息");
                return;
            }
        }
        private void SetControlEnabled(Control control, bool value)
        {
            control.Enabled = value;
        }
        private void SetTextBoxReadOnly(RadTextBox textBox, bool value)
        {
            textBox.ReadOnly = value;
        }
        /// <summary>
        /// Setting text on the control named radButton6 first runs ReloadKeywords; every other
        /// control simply gets the new text.
        /// </summary>
        private void SetControlText(Control control, string text)
        {
            if (control.Name == "radButton6")
                ReloadKeywords();
            control.Text = text;
        }
        /// <summary>
        /// Used to store the main image URL on lblName and the saved row id on TitleLabel.
        /// </summary>
        private void SetControlTag(Control control, string text)
        {
            control.Tag = text;
        }
        /// <summary>
        /// Enables ConfirmButton. If the title label still shows the right-click-to-rename
        /// placeholder and a handler is attached, raises ItemSavedHandler with this control's Tag
        /// and the default name "未命名", which matches the ckName just saved.
        /// </summary>
        private void OnSaveCompleted()
        {
            ConfirmButton.Enabled = true;
            if (TitleLabel.Text == "右键单击重命名" && ItemSavedHandler != null)
            {
                string[] args = new string[]
                {
                    Tag.ToString(),
                    "未命名"
                };
                ItemSavedHandler(null, new MeEventArgs(args));
            }
        }

        /// <summary>
        /// Splits the text on CRLF and spaces and groups the words. The first word starts a group;
        /// each later word counts toward the first group whose name it contains, or starts a new
        /// group. Example: "连衣裙 连衣裙女 长裙" gives 连衣裙 with 2 and 长裙 with 1. Returns the name that
        /// KeywordComparer sorts first; empty input leaves the list empty, and list[0] throws.
        /// </summary>
        private string PickTopKeyword(string text)
        {
            string[] array = new string[]
            {
                "\r\n",
                " "
            };
            string[] array2 = text.Split(array, StringSplitOptions.RemoveEmptyEntries);
            List<getCommWord> list = new List<getCommWord>();
            getCommWord temp = null;
            for (int i = 0; i < array2.Length; i++)
            {
                if (i == 0)
                {
                    temp = new getCommWord();
                    temp.name = array2[i];
                    temp.num++;
                    list.Add(temp);
                }
                else
                {
                    bool flag = false;
                    for (int num = 0; num < list.Count; num++)
                    {
                        if (array2[i].Contains(list[num].name))
                        {
                            list[num].num++;
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        temp = new getCommWord();
                        temp.name = array2[i];
                        temp.num++;
                        list.Add(temp);
                    }
                }
            }
            list.Sort(new Comparers.KeywordComparer());
            return list[0].name;
        }
        /// <summary>
        /// Gives each cell the 10-point 微软雅黑 font as it is formatted.
        /// </summary>
        private void dgvBT_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            e.CellElement.Font = new Font("微软雅黑", 10f);
        }
        /// <summary>
        /// Opens the word editor only after a load has finished (radButton5 disabled) and the list
        /// has been renamed. Tag '1' keywords are read from JDBbSXC first, falling back to NoSXC
        /// when that table has none for this bbkuid.
        /// </summary>
        private void radMenuItem1_Click(object sender, EventArgs e)
        {
            if (!radButton5.Enabled)
            {
                if (TitleLabel.Text == "右键单击重命名")
                {
                    MessageBox.Show("请先给词库重新命名！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                StringBuilder stringBuilder = new StringBuilder();
                DataTable dataTable = null;
                dataTable = KeywordDatabase.ExecuteDataTable("select keyWord from JDBbSXC where bbkuid=@bbkuid and tag='1'", new SQLiteParameter[] { new SQLiteParameter("@bbkuid", TitleLabel.Tag.ToString()) });
                if (dataTable == null || dataTable.Rows.Count == 0)
                    dataTable = KeywordDatabase.ExecuteDataTable("select keyWord from NoSXC where bbkuid=@bbkuid and tag='1'", new SQLiteParameter[] { new SQLiteParameter("@bbkuid", TitleLabel.Tag.ToString()) });
                if(dataTable != null && dataTable.Rows.Count != 0)
                {
                    List<string> list=new List<string>();
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        string text = dataTable.Rows[i]["keyWord"].ToString();
                        // A first row without a full-width colon is taken whole as the word list,
                        // and no further rows are read.
                        if (i == 0 && text.IndexOf("：")==-1)
                        {
                            stringBuilder.Append(text);
                            break;
                        }
                        // Rows containing 年, 米, M, m, 元 or 普通 anywhere, including in the label,
                        // are skipped entirely.
                        if(text.IndexOf("年") != -1 || text.IndexOf("米") != -1 || text.IndexOf("M") != -1 || text.IndexOf("m") != -1 || text.IndexOf("元") != -1 || text.IndexOf("普通") != -1)
                        {
                            continue;
                        }
                        // The row is split on the full-width colon, falling back to the ASCII one,
                        // and only the part between the first and second colon is used as the
                        // value.
                        string[] array=dataTable.Rows[i]["keyWord"].ToString().Split(new string[]{"："},StringSplitOptions.None);
                        if(array.Length<=1)
                            array = dataTable.Rows[i]["keyWord"].ToString().Split(new string[] { ":" }, StringSplitOptions.None);
                        // "@+@" becomes CRLF, so "颜色：红色@+@蓝色@+@" yields "红色\r\n蓝色\r\n"; an
                        // identical value block seen earlier is not appended again.
                        string temp=array[1].Replace("@+@","\r\n");
                        if(!list.Contains(temp)&&temp!="")
                        {
                            list.Add(temp);
                            stringBuilder.Append(array[1].Replace("@+@","\r\n"));
                        }
                    }
                }
                // Converting CRLF to LF and then LF to CRLF also turns lone LFs into CRLF. The
                // editor gets the word text and the saved item id, and is docked over this control
                // inside the same parent.
                UGetWordControl userControl = new UGetWordControl(stringBuilder.ToString().Replace("\r\n", "\n").Replace("\n", "\r\n"), TitleLabel.Tag.ToString());
                Control parent= Parent;
                parent.Controls.Add(userControl);
                userControl.CloseAction += new UGetWordControl.BtnClickHandle(HandleEditorClose);
                userControl.CloseAndUpdateAction += HandleEditorCloseAndUpdate;
                userControl.Dock = DockStyle.Fill;
                userControl.BringToFront();
                
                return;
            }
            MessageBox.Show("没有确定宝贝信息，请先输入宝贝链接并获取宝贝基本信息或者正在查询中", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// The control named "uu" is removed only when the parent holds exactly two controls; the
        /// keywords are then reloaded after the editor saved its changes.
        /// </summary>
        private void HandleEditorCloseAndUpdate(object sender, MeEventArgs e)
        {
            Control parent = Parent;
            if (parent.Controls.Count == 2)
                parent.Controls.Remove(parent.Controls["uu"]);
            ReloadKeywords();
        }
        /// <summary>
        /// Same removal as the update handler, but without reloading the keywords.
        /// </summary>
        private void HandleEditorClose(object sender, MeEventArgs e)
        {
            Control parent = Parent;
            if (parent.Controls.Count == 2)
                parent.Controls.Remove(parent.Controls["uu"]);
        }
    }
}
