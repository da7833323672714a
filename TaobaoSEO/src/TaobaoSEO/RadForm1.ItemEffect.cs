/*
 * Fetches effect data for one goods item from the Taobao business-analytics service and fills
 * dgv_info with name/value rows cut out of the raw response by string splitting.
 * LoadItemEffectData first checks GlobalSettings.DefaultText for a login, picks a URL from the
 * period argument and GlobalSettings.Offset, and fetches it through UserSession.GetHtml. It then
 * parses the result in one of two layouts, chosen by comboBox1.Text rather than by period. The
 * file also has a button handler that resets dgv_goods and calls LoadGoodsGrid. Both methods read
 * and write form controls and GlobalSettings state that other parts of RadForm1 share.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Management;
using System.Security.Cryptography;
using System.Web;
using System.Data.SQLite;
using AppGlobals;
using Records;
namespace TaobaoSEO
{
    public partial class RadForm1 : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Rebuilds dgv_info for goodsItem. Column 0 gets each entry's name and column 1 its value,
        /// up to ten rows. It returns early, leaving the grid untouched or emptied, when there is
        /// no login or the response lacks the expected marker.
        /// </summary>
        private void LoadItemEffectData(GoodsItem2 goodsItem, string period)
        {
            // An empty DefaultText counts as not logged in. The user sees a Chinese "please log in
            // first" notice and nothing is fetched or cleared, so the grid keeps its earlier rows.
            if (GlobalSettings.DefaultText.Equals(""))
            {
                MessageBox.Show("请先登录，再查看相关数据！", "提醒！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // address and str2 start empty so that every branch below assigns both before the
            // response check.
            string address = "";
            string str2 = "";
            // The grid is cleared before the request, so every later early return leaves it empty
            // instead of showing the previous item. Sort expressions are removed so rows keep the
            // order in which they are parsed.
            this.dgv_info.Rows.Clear();
            this.dgv_info.MasterGridViewTemplate.SortExpressions.Clear();
            // Offset 0 sends requests to the sycm.taobao.com host through GetHtml. Any other value
            // sends them to sycm.sj.tmall.com, also through GetHtml. The path and query are
            // otherwise the same for each period.
            if (period.Equals("最近七天"))
            {
                if (GlobalSettings.Offset.Equals(0))
                {
                    // Only the exact string "最近七天" (last seven days) selects the
                    // getItemFeature.json endpoint with date=7 and device=1. Each other period
                    // value falls through to the itemEffectDetail.htm page below, which has no
                    // date parameter.
                    address = "http://sycm.taobao.com/itemeffectdetail/getItemFeature.json?t=314&sycmToken=" + GlobalSettings.GetSetting() + "&date=7&itemId=" + goodsItem.itemid + "&device=1";
                    str2 = UserSession.GetHtml(address, GlobalSettings.DefaultText, Encoding.UTF8);
                }
                else
                {
                    address = "http://sycm.sj.tmall.com/itemeffectdetail/getItemFeature.json?t=314&sycmToken=" + GlobalSettings.GetSetting() + "&date=7&itemId=" + goodsItem.itemid + "&device=1";
                    str2 = UserSession.GetHtml(address, GlobalSettings.DefaultText, Encoding.UTF8);
                }
            }
            else if (GlobalSettings.Offset.Equals(0))
            {
                // This page request is used for every period except the seven-day literal. The
                // itemId comes straight from goodsItem.itemid.
                address = "http://sycm.taobao.com/goods/effect/itemEffectDetail.htm?spm=0.0.0.0.zJXtUH&sycmToken=" + GlobalSettings.GetSetting() + "&itemId=" + goodsItem.itemid;
                str2 = UserSession.GetHtml(address, GlobalSettings.DefaultText, Encoding.UTF8);
            }
            else
            {
                address = "http://sycm.sj.tmall.com/goods/effect/itemEffectDetail.htm?spm=0.0.0.0.zJXtUH&sycmToken=" + GlobalSettings.GetSetting() + "&itemId=" + goodsItem.itemid;
                str2 = UserSession.GetHtml(address, GlobalSettings.DefaultText, Encoding.UTF8);
            }
            // Both endpoints must return text containing "initEffect". Without it the method stops
            // with the grid already empty, whatever period or host was used.
            if (str2.IndexOf("initEffect") == -1)
            {
                return;
            }
            int index = 0;
            // The layout is chosen from the combo box text, not from the period argument. Only
            // "最近一天" (last one day) uses the entity-encoded keywords layout; every other selection
            // uses the conten/toItems layout.
            if (this.comboBox1.Text.Equals("最近一天"))
            {
                string str3 = str2;
                // With StringSplitOptions.None, empty pieces are kept, so index 2 is always the
                // text after the second delimiter hit. Example: "A keywords&quot; B }]} C" gives
                // ["A ", " B ", " C"], and " C" is the part parsed.
                string[] separator = new string[] { @"keywords&quot;", "}]}" };
                string[] strArray2 = str3.Split(separator, StringSplitOptions.None);
                // With fewer than three pieces nothing is added, and the grid stays empty even
                // though the marker was found.
                if (((strArray2.Length > 2) && (strArray2[2] != null)) && (strArray2[2].Length > 0))
                {
                    // Removing the &quot; entities leaves bare keys and values such as name:foo.
                    // The comma and colon splits below depend on this.
                    string s = strArray2[2].Replace(@"&quot;", "");
                    string[] strArray3 = new string[] { "createBuyerCnt" };
                    // Each createBuyerCnt occurrence starts a new entry. Piece 0, the text before
                    // the first occurrence, is never turned into a row; pieces 1 to 10 are checked
                    // in turn, each guarded by a length test.
                    string[] strArray4 = s.Split(strArray3, StringSplitOptions.RemoveEmptyEntries);
                    // A piece becomes a row only if it contains "name" and not "宝贝效果" (item
                    // effect). That second test leaves out the heading entry. At most ten rows can
                    // be added by the blocks below.
                    if ((strArray4.Length > 1) && (strArray4[1].IndexOf("name") != -1) && (strArray4[1].IndexOf("宝贝效果") == -1))
                    {
                        // Adding one to RowCount appends an empty row, and index then points at
                        // it, so each accepted piece fills a fresh last row.
                        this.dgv_info.RowCount++;
                        index = this.dgv_info.RowCount - 1;
                        // The name is the part after the first colon of the second comma field.
                        // Example: ":5,name:foo,x:1,pv:20}]" splits into [":5", "name:foo", "x:1",
                        // "pv:20}]"], and field 1 yields "foo". A piece with fewer fields throws
                        // IndexOutOfRangeException, which leaves this method.
                        this.dgv_info.Rows[index].Cells[0].Value = strArray4[1].Split(new char[] { ',' })[1].Split(new char[] { ':' })[1];
                        // The value comes from the fourth comma field, after its first colon, with
                        // closing braces and brackets stripped. In the example above, "pv:20}]"
                        // becomes "20".
                        this.dgv_info.Rows[index].Cells[1].Value = strArray4[1].Split(new char[] { ',' })[3].Split(new char[] { ':' })[1].Replace("}", "").Replace("]", "");
                    }
                    if ((strArray4.Length > 2) && (strArray4[2].IndexOf("name") != -1) && (strArray4[2].IndexOf("宝贝效果") == -1))
                    {
                        this.dgv_info.RowCount++;
                        index = this.dgv_info.RowCount - 1;
                        this.dgv_info.Rows[index].Cells[0].Value = strArray4[2].Split(new char[] { ',' })[1].Split(new char[] { ':' })[1];
                        this.dgv_info.Rows[index].Cells[1].Value = strArray4[2].Split(new char[] { ',' })[3].Split(new char[] { ':' })[1].Replace("}", "").Replace("]", "");
                    }
                    if ((strArray4.Length > 3) && (strArray4[3].IndexOf("name") != -1) && (strArray4[3].IndexOf("宝贝效果") == -1))
                    {
                        this.dgv_info.RowCount++;
                        index = this.dgv_info.RowCount - 1;
                        this.dgv_info.Rows[index].Cells[0].Value = strArray4[3].Split(new char[] { ',' })[1].Split(new char[] { ':' })[1];
                        this.dgv_info.Rows[index].Cells[1].Value = strArray4[3].Split(new char[] { ',' })[3].Split(new char[] { ':' })[1].Replace("}", "").Replace("]", "");
                    }
                    if ((strArray4.Length > 4) && (strArray4[4].IndexOf("name") != -1) && (strArray4[4].IndexOf("宝贝效果") == -1))
                    {
                        this.dgv_info.RowCount++;
                        index = this.dgv_info.RowCount - 1;
                        this.dgv_info.Rows[index].Cells[0].Value = strArray4[4].Split(new char[] { ',' })[1].Split(new char[] { ':' })[1];
                        this.dgv_info.Rows[index].Cells[1].Value = strArray4[4].Split(new char[] { ',' })[3].Split(new char[] { ':' })[1].Replace("}", "").Replace("]", "");
                    }
                    if ((strArray4.Length > 5) && (strArray4[5].IndexOf("name") != -1) && (strArray4[5].IndexOf("宝贝效果") == -1))
                    {
                        this.dgv_info.RowCount++;
                        index = this.dgv_info.RowCount - 1;
                        this.dgv_info.Rows[index].Cells[0].Value = strArray4[5].Split(new char[] { ',' })[1].Split(new char[] { ':' })[1];
                        this.dgv_info.Rows[index].Cells[1].Value = strArray4[5].Split(new char[] { ',' })[3].Split(new char[] { ':' })[1].Replace("}", "").Replace("]", "");
                    }
                    // This block applies the same name and heading tests to piece 6 that the
                    // neighbouring blocks apply to their own pieces.
                    if (((strArray4.Length > 6) && (strArray4.Length > 1)) && (strArray4[6].IndexOf("name") != -1) && (strArray4[6].IndexOf("宝贝效果") == -1))
                    {
                        this.dgv_info.RowCount++;
                        index = this.dgv_info.RowCount - 1;
                        this.dgv_info.Rows[index].Cells[0].Value = strArray4[6].Split(new char[] { ',' })[1].Split(new char[] { ':' })[1];
                        this.dgv_info.Rows[index].Cells[1].Value = strArray4[6].Split(new char[] { ',' })[3].Split(new char[] { ':' })[1].Replace("}", "").Replace("]", "");
                    }
                    if ((strArray4.Length > 7) && (strArray4[7].IndexOf("name") != -1) && (strArray4[7].IndexOf("宝贝效果") == -1))
                    {
                        this.dgv_info.RowCount++;
                        index = this.dgv_info.RowCount - 1;
                        this.dgv_info.Rows[index].Cells[0].Value = strArray4[7].Split(new char[] { ',' })[1].Split(new char[] { ':' })[1];
                        this.dgv_info.Rows[index].Cells[1].Value = strArray4[7].Split(new char[] { ',' })[3].Split(new char[] { ':' })[1].Replace("}", "").Replace("]", "");
                    }
                    if ((strArray4.Length > 8) && (strArray4[8].IndexOf("name") != -1) && (strArray4[8].IndexOf("宝贝效果") == -1))
                    {
                        this.dgv_info.RowCount++;
                        index = this.dgv_info.RowCount - 1;
                        this.dgv_info.Rows[index].Cells[0].Value = strArray4[8].Split(new char[] { ',' })[1].Split(new char[] { ':' })[1];
                        this.dgv_info.Rows[index].Cells[1].Value = strArray4[8].Split(new char[] { ',' })[3].Split(new char[] { ':' })[1].Replace("}", "").Replace("]", "");
                    }
                    if ((strArray4.Length > 9) && (strArray4[9].IndexOf("name") != -1) && (strArray4[9].IndexOf("宝贝效果") == -1))
                    {
                        this.dgv_info.RowCount++;
                        index = this.dgv_info.RowCount - 1;
                        this.dgv_info.Rows[index].Cells[0].Value = strArray4[9].Split(new char[] { ',' })[1].Split(new char[] { ':' })[1];
                        this.dgv_info.Rows[index].Cells[1].Value = strArray4[9].Split(new char[] { ',' })[3].Split(new char[] { ':' })[1].Replace("}", "").Replace("]", "");
                    }
                    if ((strArray4.Length > 10) && (strArray4[10].IndexOf("name") != -1) && (strArray4[10].IndexOf("宝贝效果") == -1))
                    {
                        this.dgv_info.RowCount++;
                        index = this.dgv_info.RowCount - 1;
                        this.dgv_info.Rows[index].Cells[0].Value = strArray4[10].Split(new char[] { ',' })[1].Split(new char[] { ':' })[1];
                        this.dgv_info.Rows[index].Cells[1].Value = strArray4[10].Split(new char[] { ',' })[3].Split(new char[] { ':' })[1].Replace("}", "").Replace("]", "");
                    }
                }
            }
            else
            {
                string str5 = str2;
                // RemoveEmptyEntries drops empty pieces, so [1] is the text between the first
                // "conten" and the next delimiter, usually "toItems". If the response contains
                // neither delimiter, indexing [1] throws IndexOutOfRangeException.
                string[] strArray5 = new string[] { "conten", "toItems" };
                string str6 = str5.Split(strArray5, StringSplitOptions.RemoveEmptyEntries)[1];
                string[] strArray7 = new string[] { "createBuyerCnt" };
                // Unlike the one-day layout, entries here start at piece 0. Each piece i is read
                // only when a piece i+1 exists, so the text after the last createBuyerCnt is never
                // shown, and at most ten rows come from pieces 0 to 9.
                string[] strArray8 = str6.Split(strArray7, StringSplitOptions.RemoveEmptyEntries);
                // Only pieces containing "name" are used. No heading test is made in this layout.
                if ((strArray8.Length > 1) && (strArray8[0].IndexOf("name") != -1))
                {
                    this.dgv_info.RowCount++;
                    index = this.dgv_info.RowCount - 1;
                    // The name is the first comma field after the first "name", with double quotes
                    // removed and leading colons trimmed. Example:
                    // "\"name\":\"foo\",\"a\":1,\"pv\":20}]" cut after "name" gives ["\":\"foo\"",
                    // "\"a\":1", "\"pv\":20}]"], and field 0 becomes "foo".
                    this.dgv_info.Rows[index].Cells[0].Value = strArray8[0].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(new char[] { ',' })[0].Replace("\"", "").TrimStart(new char[] { ':' });
                    // The value is the third comma field after "name", after its first colon, with
                    // } and ] removed. In the example, "\"pv\":20}]" yields "20". Quotes are not
                    // stripped here, so a quoted value keeps its quotes.
                    this.dgv_info.Rows[index].Cells[1].Value = strArray8[0].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(new char[] { ',' })[2].Split(new char[] { ':' })[1].Replace("}", "").Replace("]", "");
                }
                // The pieces from index 1 to 9 repeat the same name and value extraction. The
                // length test Length > i + 1 keeps the final piece out for every index.
                if ((strArray8.Length > 2) && (strArray8[1].IndexOf("name") != -1))
                {
                    this.dgv_info.RowCount++;
                    index = this.dgv_info.RowCount - 1;
                    this.dgv_info.Rows[index].Cells[0].Value = strArray8[1].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(new char[] { ',' })[0].Replace("\"", "").TrimStart(new char[] { ':' });
                    this.dgv_info.Rows[index].Cells[1].Value = strArray8[1].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(new char[] { ',' })[2].Split(new char[] { ':' })[1].Replace("}", "").Replace("]", "");
                }
                if ((strArray8.Length > 3) && (strArray8[2].IndexOf("name") != -1))
                {
                    this.dgv_info.RowCount++;
                    index = this.dgv_info.RowCount - 1;
                    this.dgv_info.Rows[index].Cells[0].Value = strArray8[2].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(new char[] { ',' })[0].Replace("\"", "").TrimStart(new char[] { ':' });
                    this.dgv_info.Rows[index].Cells[1].Value = strArray8[2].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(new char[] { ',' })[2].Split(new char[] { ':' })[1].Replace("}", "").Replace("]", "");
                }
                if ((strArray8.Length > 4) && (strArray8[3].IndexOf("name") != -1))
                {
                    this.dgv_info.RowCount++;
                    index = this.dgv_info.RowCount - 1;
                    this.dgv_info.Rows[index].Cells[0].Value = strArray8[3].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(new char[] { ',' })[0].Replace("\"", "").TrimStart(new char[] { ':' });
                    this.dgv_info.Rows[index].Cells[1].Value = strArray8[3].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(new char[] { ',' })[2].Split(new char[] { ':' })[1].Replace("}", "").Replace("]", "");
                }
                if ((strArray8.Length > 5) && (strArray8[4].IndexOf("name") != -1))
                {
                    this.dgv_info.RowCount++;
                    index = this.dgv_info.RowCount - 1;
                    this.dgv_info.Rows[index].Cells[0].Value = strArray8[4].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(new char[] { ',' })[0].Replace("\"", "").TrimStart(new char[] { ':' });
                    this.dgv_info.Rows[index].Cells[1].Value = strArray8[4].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(new char[] { ',' })[2].Split(new char[] { ':' })[1].Replace("}", "").Replace("]", "");
                }
                if ((strArray8.Length > 6) && (strArray8[5].IndexOf("name") != -1))
                {
                    this.dgv_info.RowCount++;
                    index = this.dgv_info.RowCount - 1;
                    this.dgv_info.Rows[index].Cells[0].Value = strArray8[5].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(new char[] { ',' })[0].Replace("\"", "").TrimStart(new char[] { ':' });
                    this.dgv_info.Rows[index].Cells[1].Value = strArray8[5].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(new char[] { ',' })[2].Split(new char[] { ':' })[1].Replace("}", "").Replace("]", "");
                }
                if ((strArray8.Length > 7) && (strArray8[6].IndexOf("name") != -1))
                {
                    this.dgv_info.RowCount++;
                    index = this.dgv_info.RowCount - 1;
                    this.dgv_info.Rows[index].Cells[0].Value = strArray8[6].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(new char[] { ',' })[0].Replace("\"", "").TrimStart(new char[] { ':' });
                    this.dgv_info.Rows[index].Cells[1].Value = strArray8[6].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(new char[] { ',' })[2].Split(new char[] { ':' })[1].Replace("}", "").Replace("]", "");
                }
                if ((strArray8.Length > 8) && (strArray8[7].IndexOf("name") != -1))
                {
                    this.dgv_info.RowCount++;
                    index = this.dgv_info.RowCount - 1;
                    this.dgv_info.Rows[index].Cells[0].Value = strArray8[7].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(new char[] { ',' })[0].Replace("\"", "").TrimStart(new char[] { ':' });
                    this.dgv_info.Rows[index].Cells[1].Value = strArray8[7].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(new char[] { ',' })[2].Split(new char[] { ':' })[1].Replace("}", "").Replace("]", "");
                }
                if ((strArray8.Length > 9) && (strArray8[8].IndexOf("name") != -1))
                {
                    this.dgv_info.RowCount++;
                    index = this.dgv_info.RowCount - 1;
                    this.dgv_info.Rows[index].Cells[0].Value = strArray8[8].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(new char[] { ',' })[0].Replace("\"", "").TrimStart(new char[] { ':' });
                    this.dgv_info.Rows[index].Cells[1].Value = strArray8[8].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(new char[] { ',' })[2].Split(new char[] { ':' })[1].Replace("}", "").Replace("]", "");
                }
                if ((strArray8.Length > 10) && (strArray8[9].IndexOf("name") != -1))
                {
                    this.dgv_info.RowCount++;
                    index = this.dgv_info.RowCount - 1;
                    this.dgv_info.Rows[index].Cells[0].Value = strArray8[9].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(new char[] { ',' })[0].Replace("\"", "").TrimStart(new char[] { ':' });
                    this.dgv_info.Rows[index].Cells[1].Value = strArray8[9].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(new char[] { ',' })[2].Split(new char[] { ':' })[1].Replace("}", "").Replace("]", "");
                }
            }
        }
        /// <summary>
        /// Resets the goods grid and refills it through LoadGoodsGrid.
        /// </summary>
        private void radButton8_Click(object sender, EventArgs e)
        {
            // Sort expressions are cleared first so that rows loaded afterwards are not reordered
            // by a previous column sort.
            this.dgv_goods.MasterGridViewTemplate.SortExpressions.Clear();
            // Rows are cleared only when the grid has any, so an empty grid goes straight to the
            // reload.
            if (!this.dgv_goods.Rows.Count.Equals(0))
            {
                this.dgv_goods.Rows.Clear();
            }
            // LoadGoodsGrid runs on every click, including when the grid was already empty.
            this.LoadGoodsGrid();
        }
    }
}
