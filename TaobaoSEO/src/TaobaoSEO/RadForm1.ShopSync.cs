/*
 * Loads, edits and syncs a shop's item data for this form. It scrapes one product page into the
 * attribute grid, posts title changes to the seller backend, and runs a full shop sync on the
 * DataWorker BackgroundWorker. A finished sync serializes ItemList, ShopInfo and optionally
 * CategoryList to XML under the base directory plus UserSession.DataFolder, and LoadLocalData
 * reads them back through getNativeData to fill BbxGrid. LoadItemAttributes and LoadLocalData
 * change the UI only through Invoke, so they are meant to run off the UI thread. ShopInfo.DPLX
 * being "商城" selects the mall URLs and selectors, and SyncButton's text doubles as the sync state.
 */
using YingLuo.Common;
using System;
using System.IO;
using System.Web;
using System.Data;
using System.Data.SQLite;
using System.Net;
using System.Text;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using userLib;
using Comparers;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace TaobaoSEO
{
    public partial class RadForm1 : RadForm
    {
        //读取宝贝页面中的属性
        private void LoadItemAttributes(object itemId)
        {
            try
            {
                // Any exception from the fetch, the parse or a row is swallowed by the empty catch
                // below. Rows already added stay in the grid, and the formatting step after the
                // catch still runs.
                string html = HtmlFetcher.GetHtmlString("http://item.taobao.com/item.htm?id=" + itemId.ToString());
                bool isMall = ShopInfo.DPLX == "商城";
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(html);
                HtmlAgilityPack.HtmlNodeCollection nodes;
                // Mall item pages list their attributes under the ul with id J_AttrUL, while other
                // shops use the ul with class attributes-list. The rest of the loop is shared.
                if (isMall)
                {
                    nodes = doc.DocumentNode.SelectNodes("//ul[@id='J_AttrUL']/li");
                }
                else
                {
                    nodes = doc.DocumentNode.SelectNodes("//ul[@class='attributes-list']/li");
                }
                // SelectNodes returns null, not an empty collection, when nothing matches, so a
                // page without the list adds no rows.
                if (nodes != null)
                {
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        // The split uses the ASCII colon and keeps only the first two pieces.
                        // "A:B:C" yields name "A" and value "B". A li with no colon makes parts[1]
                        // throw, which the outer catch turns into the end of the loop, so later
                        // attributes are not added.
                        string[] parts = nodes[i].InnerText.Split(':');
                        string name = parts[0];
                        // The two branches differ only in order. The mall branch decodes entities
                        // first, so spaces produced by decoding are stripped too. The other branch
                        // strips literal spaces first and then decodes.
                        string value = isMall
                            ? HttpUtility.HtmlDecode(parts[1]).Replace(" ", "")
                            : HttpUtility.HtmlDecode(parts[1].Replace(" ", ""));
                        // Each attribute is marshalled to the UI thread one at a time, so rows
                        // appear in page order.
                        Invoke(new NameArgsHandler(AddAttributeRow), name, value);
                    }
                }
            }
            catch { }
            // This runs whether or not the fetch succeeded. The Count check adds the rule only
            // once, so repeated loads do not stack duplicate formats on column2. Despite the
            // rule's caption, matching cells get red text.
            if (dgvArgus.Columns["column2"].ConditionalFormattingObjectList.Count == 0)
            {
                ConditionalFormattingObject format = new ConditionalFormattingObject("Green, applied to cells only", ConditionTypes.Contains, "", "", false);
                format.CellForeColor = Color.Red;
                dgvArgus.Columns["column2"].ConditionalFormattingObjectList.Add(format);
            }
        }
        /// <summary>
        /// Appends one row by growing RowCount and filling its first two cells. With 3 rows, index
        /// is 3 and RowCount becomes 4. BeginUpdate and EndUpdate wrap the change so the grid
        /// redraws once per row.
        /// </summary>
        private void AddAttributeRow(string name, string value)
        {
            dgvArgus.GridElement.BeginUpdate();
            int index = dgvArgus.RowCount;
            dgvArgus.RowCount += 1;
            dgvArgus.Rows[index].Cells[0].Value = name;
            dgvArgus.Rows[index].Cells[1].Value = value;
            dgvArgus.GridElement.EndUpdate();
        }
        private void skbtnOk_Click(object sender, EventArgs e)
        {
            // cachedText non-empty is the sign that an item was picked for editing. An empty value
            // means there is nothing to compare against, so the user is asked to select an item.
            if (cachedText != "")
            {
                string str = txtName.Text.Trim();
                if (cachedText != str)
                {
                    string id = txtBBid.Text.Trim();
                    if (id != "")
                    {
                        // Post_UpdateTitle returns "" on any exception, which fails the test
                        // below. A reply counts as success only if it mentions "title" and is
                        // under 150 characters, so a long reply such as a full HTML page is
                        // treated as failure.
                        string s = Post_UpdateTitle(cachedText, str, id);
                        if ((s.IndexOf("title") > -1) && s.Length < 150)
                        {
                            // The shared state is refreshed before the inputs are cleared.
                            // Clearing cachedText means the next click needs a fresh item
                            // selection.
                            UpdateTitleEverywhere(id, str);
                            cachedText = "";
                            txtName.Text = "";
                            txtBBid.Text = "";
                            // The file's BBDouTitle elements carry the item id as the BBid
                            // attribute, and their first child is CurTitle (see SyncDoubleTitles).
                            // Only the current title is replaced, leaving the user's NewTile text
                            // alone. The file is re-saved even when no element matches the id.
                            if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\DoubleTitle.xml"))
                            {
                                XmlDocument xmlDoc = new XmlDocument();
                                xmlDoc.Load(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\DoubleTitle.xml");
                                XmlNode lastest = xmlDoc.SelectSingleNode("//BBDouTitle[@BBid='" + id + "']");
                                if (lastest != null)
                                    lastest.ChildNodes[0].InnerText = str;
                                xmlDoc.Save(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\DoubleTitle.xml");
                            }
                            MessageBox.Show("宝贝标题修改成功", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            // Only "No" starts reLogin. "Yes" and "Cancel" just close the box,
                            // leaving cachedText and the inputs untouched so the same edit can be
                            // sent again.
                            if (MessageBox.Show("由于网络拥堵,无法为您完成标题修改。您需要进行一下操作(任选一种)：\r\n"
                                + "1、请点击”是“后，重新点击 ”同步到后台“ 按钮，重新优化宝贝标题！\r\n"
                                + "2、如果第一种方案不能解决问题，可能是由于登录失效造成的，请点击”否“，重新登录后，再优化标题", "提醒", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information) == DialogResult.No)
                            {
                                reLogin.CreateInstance();
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("请输入宝贝ID！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("您没有对宝贝标题作出修改！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Clearing the cache here means an unchanged submit also ends the edit, and
                    // the next click asks for a selection.
                    cachedText = "";
                }
            }
            else
            {
                MessageBox.Show("请选择要更改的宝贝！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        //修改宝贝标题
        public string Post_UpdateTitle(string oldstr, string newstr, string bbid)
        {
            // Both branches POST a form with the new title, item id and the stored backend token
            // and cookie. The mall branch adds bucket_id and type=b. The other branch also sends
            // the old title and uses type=c. The raw response text is returned for the caller to
            // judge, and any exception yields "".
            try
            {
                string url = "";
                if (ShopInfo.DPLX == "商城")
                {
                    url = "http://sell.tmall.com/auction/goods/goods_title.htm?_input_charset=utf-8";
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    // Titles go through UserSession.UrlEncode before the body is turned into ASCII
                    // bytes. Encoding.ASCII replaces any non-ASCII character still left with '?'.
                    string plainStr = "newItemTitleStr=" + UserSession.UrlEncode(newstr) + "&id=" + bbid + "&_tb_token_=" + UserSession.BackOfficeToken + "&bucket_id=19&type=b";
                    byte[] data = Encoding.ASCII.GetBytes(plainStr);
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    // The "name:value" overload of WebHeaderCollection.Add sets the Cookie header
                    // directly from the saved cookie string, since no CookieContainer is used.
                    request.Headers.Add("cookie:" + UserSession.BackOfficeCookie);
                    request.Referer = "http://sell.tmall.com/auction/goods/goods_on_sale.htm";
                    request.UserAgent = "Mozilla/5.0 (Windows NT 5.1) AppleWebKit/537.1 (KHTML, like Gecko) Chrome/21.0.1180.89 Safari/537.1";
                    // ContentLength must be set before GetRequestStream. For ASCII bytes it equals
                    // the body's character count.
                    request.ContentLength = data.Length;
                    Stream p = request.GetRequestStream();
                    p.Write(data, 0, data.Length);
                    p.Close();
                    WebResponse response1 = request.GetResponse();
                    // The reply is decoded with Encoding.Default, the machine's ANSI code page,
                    // rather than any charset the server declares.
                    StreamReader reader = new StreamReader(response1.GetResponseStream(), Encoding.Default);
                    string result = reader.ReadToEnd();
                    reader.Close();
                    response1.Close();
                    return result;
                }
                else
                {
                    url = "http://sell.taobao.com/auction/goods/goods_title.htm?_input_charset=utf-8";
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    string plainStr = "oldtext=" + UserSession.UrlEncode(oldstr) + "&newItemTitleStr=" + UserSession.UrlEncode(newstr) + "&id=" + bbid + "&_tb_token_=" + UserSession.BackOfficeToken + "&type=c";
                    byte[] data = Encoding.ASCII.GetBytes(plainStr);
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.Headers.Add("cookie:" + UserSession.BackOfficeCookie);
                    request.Referer = "http://sell.taobao.com/auction/goods/goods_on_sale.htm";
                    request.UserAgent = "Mozilla/5.0 (Windows NT 5.1) AppleWebKit/537.1 (KHTML, like Gecko) Chrome/21.0.1180.89 Safari/537.1";
                   
                    request.ContentLength = data.Length;
                    System.IO.Stream p = request.GetRequestStream();
                    p.Write(data, 0, data.Length);
                    p.Close();
                    WebResponse response1 = request.GetResponse();
                    StreamReader reader = new StreamReader(response1.GetResponseStream(), Encoding.Default);
                    string result = reader.ReadToEnd();
                    reader.Close();
                    response1.Close();
                    return result;
                }
            }
            catch
            {
                return "";
            }
        }
        //重置标题输入
        private void cmbYHLX_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the optimisation type drops any title edit in progress: both inputs, the
            // cached original title and the BsGrid rows are cleared.
            txtName.Text = "";
            txtBBid.Text = "";
            cachedText = "";
            BsGrid.Rows.Clear();
        }
        //计算字符长度
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // The count is in GB2312 bytes, not characters. Each
            // Chinese character takes 2 bytes, so 30 Chinese characters show as 60/60.
            this.TitleLengthLabel.Text = Encoding.GetEncoding("gb2312").GetBytes(this.txtName.Text).Length + "/60";
        }
        //获得商品管理页面源代码
        public string GetOnSaleItemsPage(string page, bool b)
        {
            // b selects the mall backend when true and the ordinary one when false. page is
            // inserted as is into the form body, so it must already be form-safe, such as "2". The
            // other form fields are fixed.
            try
            {
                string url = "";
                if (b)
                {
                    url = "http://sell.tmall.com/auction/goods/goods_on_sale.htm";
                }
                else
                {
                    url = "http://sell.taobao.com/auction/goods/goods_on_sale.htm";
                }
                string cookie = UserSession.BackOfficeCookie;
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                // The 20-second timeout covers the response. GetResponse throws WebException on
                // timeout, which the outer catch reports.
                req.Timeout = 20000;
                string plainStr = "page=" + page + "&_tb_token_=" + UserSession.BackOfficeToken + "&pageName=goodsOnSale&banner=&orderField=3&isFirstLogin=false&action=ViewPersonalSaleItemAction";
                byte[] data = Encoding.ASCII.GetBytes(plainStr);
                req.Method = "POST";
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET4.0C; .NET4.0E)";
                req.Referer = url;
                // Header setup has its own empty catch, so a rejected header does not stop the
                // request from being sent.
                try
                {
                    req.ContentType = "application/x-www-form-urlencoded";
                    req.KeepAlive = true;
                    req.Headers.Add("cookie:" + cookie);
                }
                catch { }
                req.ContentLength = data.Length;
                System.IO.Stream p = req.GetRequestStream();
                p.Write(data, 0, data.Length);
                p.Close();
                HttpWebResponse response1 = (HttpWebResponse)req.GetResponse();
                System.IO.StreamReader reader = new System.IO.StreamReader(response1.GetResponseStream(), Encoding.Default);
                string result = reader.ReadToEnd();
                reader.Close();
                response1.Close();
                return result;
            }
            catch (System.Exception)
            {
                // The user sees a message box and the exception is rethrown, so callers must still
                // handle the failure. The box is shown on whichever thread called.
                System.Windows.Forms.MessageBox.Show("网页获取错误！");
                throw;
            }
        }
        /// <summary>
        /// Plain GET with the given cookie string, a 30-second timeout and a fixed Referer. The
        /// body is decoded with Encoding.Default. The catch only rethrows, so exceptions reach the
        /// caller unchanged.
        /// </summary>
        public string GetString(string url, string cookie)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.ContentType = "text/html;charset=GBK";
                request.Method = "GET";
                request.Timeout = 30000;
                request.Headers.Add("cookie:" + cookie);
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; Maxthon; .NET CLR 1.1.4322)";
                request.Referer = "http://lz.taobao.com/";
                HttpWebResponse response1 = (HttpWebResponse)request.GetResponse();
                StreamReader reader = new StreamReader(response1.GetResponseStream(), Encoding.Default);
                string result = reader.ReadToEnd();
                reader.Close();
                response1.Close();
                return result;
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        //点击大标题page 
        private void radtab_TabSelected(object sender, Telerik.WinControls.UI.TabEventArgs e)
        {
            // The refresh happens only when the main tab at index 5 and its inner tab at index 7
            // are both selected, and that panel's first control is a uc_map. Any other state
            // leaves the combo box as it was.
            if (radtab.SelectedTab == radtab.Items[5])
            {
                if (radtab4.Items.Count != 0)
                {
                    if (radtab4.SelectedTab == radtab4.Items[7])
                    {
                        if (((TabItem)radtab4.Items[7]).ContentPanel.Controls.Count != 0)
                        {
                            if (((TabItem)radtab4.Items[7]).ContentPanel.Controls[0] is TaobaoSEO.uc.uc_map)
                            {
                                ((TaobaoSEO.uc.uc_map)(((TabItem)radtab4.Items[7]).ContentPanel.Controls[0])).SetRCB.Items.Clear();
                                // Only items with a recorded updateTitleDate are listed.
                                // UserSession.DataFolder is used as the userName value, through a
                                // parameter rather than string concatenation.
                                string strSQL = "Select * From bbCK Where updateTitleDate is not null and userName=@userName";
                                SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@userName", UserSession.DataFolder) };
                                DataTable dtBBCK = database.ExecuteDataTable(strSQL, parameters);
                                // Each combo item shows bbName, and its value joins bbid and
                                // updateDate with "[]". For bbid "123" and updateDate "X", the
                                // value is "123[]X". The first item is selected only when at least
                                // one row exists.
                                if (dtBBCK.Rows.Count > 0)
                                {
                                    for (int i = 0; i < dtBBCK.Rows.Count; i++)
                                    {
                                        ((TaobaoSEO.uc.uc_map)(((TabItem)radtab4.Items[7]).ContentPanel.Controls[0])).SetRCB.Items.Add(new RadComboBoxItem(dtBBCK.Rows[i]["bbName"].ToString(), dtBBCK.Rows[i]["bbid"].ToString() + "[]" + dtBBCK.Rows[i]["updateDate"].ToString()));
                                    }
                                    ((TaobaoSEO.uc.uc_map)(((TabItem)radtab4.Items[7]).ContentPanel.Controls[0])).SetRCB.SelectedIndex = 0;
                                }
                            }
                        }
                    }
                }
            }
        }
        #region 获取本地已保存的数据
        /// <summary>
        /// Status codes: 5 means loading, 6 means no local data yet, 7 means done, 8 hides the
        /// label, and 9 shows the last sync time. ItemList stays loaded for the shop-check views.
        /// </summary>
        private void SetLoadStatus(int statusCode)
        {
            // The checks are independent ifs, so a code outside 5–9 changes nothing. Any exception
            // from the labels is swallowed.
            try
            {
                if (statusCode == 5) StatusLabel2.Text = "数据获取完成，正在加载信息....";
                if (statusCode == 6) StatusLabel2.Text = "您是第一次诊断，请先同步数据...";
                if (statusCode == 7)
                {
                    StatusLabel2.Text = "加载完成";
                }
                if (statusCode == 8) StatusLabel2.Visible = false;
                if (statusCode == 9) LastSyncLabel.Text = "上次同步时间：" + ShopInfo.String_0;
            }
            catch { }
        }
        private void LoadLocalData()
        {
            // The thread waits one second before reading, and this method calls Invoke for every
            // UI change, so it must not run on the UI thread.
            System.Threading.Thread.Sleep(1000);
            int returnZT = getNativeData();
            // 1 means both XML files were read. Any other value shows the first-sync message,
            // waits two seconds and hides the label.
            if (returnZT == 1)
            {
                Invoke(new MessageCodeHandler(SetLoadStatus), 5);
                Invoke(new MessageCodeHandler(SetLoadStatus), 9);
                BindingList<BDdata> list = new BindingList<BDdata>();
                // Rows are numbered i + 1 in ItemList order, which getNativeData has sorted by
                // sales descending. Each item has its own try, so a failing item is skipped but
                // still uses its number, which can leave gaps such as 1, 2, 4.
                for (int i = 0; i < ItemList.Count; i++)
                {
                    try
                    {
                        System.Drawing.Image img = null;
                        string imgPathfail = AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\image\\";
                        // A thumbnail is loaded only if a jpg named after the item id exists in
                        // the image folder. Otherwise the row gets a null image.
                        if (System.IO.File.Exists(imgPathfail + ItemList[i].BBId + ".jpg"))
                        {
                            img = PictureFromFile(imgPathfail + ItemList[i].BBId + ".jpg");
                        }
                        BDdata model = new BDdata(i + 1, img, ItemList[i].BBName, ConvertHelper.GetInteger(ItemList[i].SaleNum), ConvertHelper.GetDouble(ItemList[i].ZHlv), ItemList[i].TLdate, ItemList[i].SYdate, ItemList[i].BBId, ItemList[i].url);
                        list.Add(model);
                    }
                    catch { }
                }
                Invoke(new BdDataListHandler(BindBaobeiGrid), list);
                Invoke(new MessageCodeHandler(SetLoadStatus), 7);
                System.Threading.Thread.Sleep(2000);
                Invoke(new MessageCodeHandler(SetLoadStatus), 8);
            }
            else
            {
                Invoke(new MessageCodeHandler(SetLoadStatus), 6);
                System.Threading.Thread.Sleep(2000);
                Invoke(new MessageCodeHandler(SetLoadStatus), 8);
            }
        }
        public int getNativeData()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder;
            // A missing image subfolder is treated as "never synced" and returns 0 before the XML
            // files are looked at.
            if (System.IO.Directory.Exists(path + "\\image") == false)
            {
                return 0;
            }
            string BBXX = path + "\\" + UserSession.DataFolder + "_宝贝.xml";
            string DPXX = path + "\\" + UserSession.DataFolder + "_店铺.xml";
            // Both files are opened with FileMode.Open, so a missing file throws and the method
            // returns 0. If the shop file fails, ItemList has already been replaced with the item
            // file's contents.
            try
            {
                System.Xml.Serialization.XmlSerializer reader = new System.Xml.Serialization.XmlSerializer(typeof(List<ItemInfo>));
                System.IO.FileStream file = System.IO.File.Open(BBXX, System.IO.FileMode.Open);
                ItemList = (List<ItemInfo>)reader.Deserialize(file);
                file.Close();
                // Sorting by sales descending here fixes the row order that LoadLocalData numbers
                // from.
                ItemList.Sort(new SaleNumDescendingComparer());
                System.Xml.Serialization.XmlSerializer reader1 = new System.Xml.Serialization.XmlSerializer(typeof(dianpuXX));
                System.IO.FileStream file1 = System.IO.File.Open(DPXX, System.IO.FileMode.Open);
                ShopInfo = (dianpuXX)reader1.Deserialize(file1);
                file1.Close();//关闭此文件流
                return 1;
            }
            catch
            {
                return 0;
            }
        }
        private void BindBaobeiGrid(BindingList<BDdata> list)
        {
            try
            {
                // Binding failures are swallowed, so the grid keeps its previous source.
                BbxGrid.DataSource = list;
            }
            catch { }
        }
        #endregion
        //同步数据方法，点击 “同步到后台按钮” ，进入该方法
        private void btnTBSJ_Click(object sender, EventArgs e)
        {
            //同步图片文件路径
            ImageFolder = AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\image\\";
            // SyncButton's text is the state. Start text asks to confirm and launches the worker,
            // "暂停" pauses, and "继续" resumes. Any other text, such as "同步完成", makes the click do
            // nothing until chckSX is toggled.
            ItemSyncGrid.EnableSorting = true;
            ItemSyncGrid.MasterGridViewTemplate.SortExpressions.Clear();
            if (SyncButton.Text == "同步店铺数据")
            {
                DialogResult result = MessageBox.Show("同步数据需要几分钟或者十几分钟,根据宝贝数量而定，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (result == DialogResult.Yes)
                {
                    SyncButton.Text = "正在同步";
                    // Only the second assignment is visible once the handler returns, so the
                    // button reads "暂停" while the worker runs.
                    SyncButton.Text = "暂停";
                    this.groupBox1.Text = "同步进度";
                    this.chckSX.Enabled = false;
                    // When this is true, the completion handler also writes CategoryList to the
                    // category XML file.
                    SkipCategoryCache = this.chckSX.Checked;
                    //清空存储宝贝，店铺，类目得集合
                    ItemList.Clear();
                    NewListingItems.Clear();
                    TitleCheckItems.Clear();
                    ShopInfo.BBNum = "";
                    ShopInfo.CCNum = "";
                    ShopInfo.DPLX = "";
                    ShopInfo.TJNum = "";
                    ShopInfo.QTLL = "";
                    // This timestamp is saved with ShopInfo and shown later by SetLoadStatus code
                    // 9 as the last sync time.
                    ShopInfo.String_0 = System.DateTime.Now.ToLocalTime().ToString();

                    //同步之前先清空表格相关
                    this.GroupedItemGrid.MasterGridViewTemplate.GroupByExpressions.Clear();
                    this.BbxGrid.MasterGridViewTemplate.SortExpressions.Clear();
                    // The handlers are attached on every start and detached at the end of
                    // DataWorker_RunWorkerCompleted. Without that detach, a second sync would run
                    // DoWork twice.
                    this.DataWorker.DoWork += new DoWorkEventHandler(this.DataWorker_DoWork);
                    this.DataWorker.WorkerSupportsCancellation = true;
                    this.DataWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.DataWorker_RunWorkerCompleted);
                    this.DataWorker.RunWorkerAsync(this);
                }
            }
            else if (SyncButton.Text == "暂停")
            {
                // Resetting PauseEvent makes it non-signalled, and setting it again below resumes.
                // Only the worker can use it to block itself, since nothing here stops the thread.
                PauseEvent.Reset();
                SyncButton.Text = "继续";
            }
            else if (SyncButton.Text == "继续")
            {
                PauseEvent.Set();
                SyncButton.Text = "暂停";
            }
        }
        //属性开关状态改变
        private void chckSX_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs e)
        {
            //如果“同步按钮”的文本内容为 同步完成，点击后，将同步按钮的文本内容改成 同步店铺数据
            if (SyncButton.Text == "同步完成")
                SyncButton.Text = "同步店铺数据";
        }
        //LinkLabel 说明文字
        private void lnkSM_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("1、选择同步属性(特指属性完整性)后，我们将为您的店铺做出更加全面的体检\n(如：内部竞争宝贝,上下架时间优化等)\n我们建议您勾选此项,但这样会增加同步数据的时间", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void DataWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A cancelled or failed run restores the start text and resets progress without
                // writing anything to disk, so the previous local files stay as they were.
                if (e.Cancelled || e.Error != null)
                {
                    Invoke(new ReportFailure(SetSyncButtonText), "同步店铺数据");
                    this.lblprocess.Visible = false;
                    this.chckSX.Enabled = true;
                    lblprocess.Text = "";
                    this.groupBox1.Text = "本次同步完成";
                    this.TotalProgressBar.Value1 = 0;
                    this.ItemProgressBar.Value1 = 0;
                }
                else
                {
                    //修改“同步按钮”的文本内容
                    Invoke(new ReportFailure(SetSyncButtonText), "同步完成");
                    this.LastSyncLabel.Text = "本次同步时间：" + System.DateTime.Now.ToString();
                    this.groupBox1.Text = "本次同步完成";
                    this.lblprocess.Visible = false;
                    this.chckSX.Enabled = true;
                    // ItemList is saved in DateComparer order. RebuildBaobeiGrid later sorts this
                    // same list in place by sales, which is why it is sorted by date again
                    // afterwards.
                    ItemList.Sort(new DateComparer());
                    //保存数据到本地
                    string dataFolderPath = AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder;
                    if (System.IO.Directory.Exists(dataFolderPath) == false)
                        System.IO.Directory.CreateDirectory(dataFolderPath);
                    System.Xml.Serialization.XmlSerializer inputfileXS = new System.Xml.Serialization.XmlSerializer(typeof(List<ItemInfo>));
                    // StreamWriter overwrites an existing file, so each sync replaces the previous
                    // item and shop XML entirely.
                    System.IO.StreamWriter inputfileWriter = new System.IO.StreamWriter(dataFolderPath + "\\" + UserSession.DataFolder + "_宝贝.xml");
                    inputfileXS.Serialize(inputfileWriter, ItemList);
                    inputfileWriter.Close();
                    //序列化店铺
                    System.Xml.Serialization.XmlSerializer reader1 = new System.Xml.Serialization.XmlSerializer(typeof(dianpuXX));
                    System.IO.StreamWriter file1 = new System.IO.StreamWriter(dataFolderPath + "\\" + UserSession.DataFolder + "_店铺.xml");
                    reader1.Serialize(file1, ShopInfo);
                    file1.Close();
                    if (SkipCategoryCache)
                    {
                        //序列化类目
                        System.Xml.Serialization.XmlSerializer lmse = new System.Xml.Serialization.XmlSerializer(typeof(List<input>));
                        System.IO.StreamWriter lmwr = new System.IO.StreamWriter(dataFolderPath + "\\" + UserSession.DataFolder + "_类目.xml");
                        lmse.Serialize(lmwr, CategoryList);
                        lmwr.Close();
                    }
                    this.StatusLabel2.Visible = true;
                    this.StatusLabel2.Text = "本地数据已更新，正在重新加载数据，请稍后...";
                    this.BbxGrid.DataSource = null;
                    #region 将数据加载到dgv中
                    // The grid is filled from ItemList in memory, not re-read from the files just
                    // written.
                    RebuildBaobeiGrid();
                    #endregion
                    #region 将大标题序列化
                    SyncDoubleTitles();
                    #endregion
                    //将这个集合按日期排序
                    ItemList.Sort(new DateComparer());
                    this.StatusLabel2.Visible = false;
                    this.TotalProgressBar.Value1 = 0;
                    this.ItemProgressBar.Value1 = 0;
                    SortComboBox.SelectedIndex = 0;
                    radcmbTL.SelectedIndex = 0;
                    lblprocess.Text = "";
                    MessageBox.Show("数据同步完成", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.TotalProgressBar.Value1 = 0;
                    this.ItemProgressBar.Value1 = 0;
                    // The "同步完成" text set above is replaced here once the message box closes, so a
                    // new sync can start straight away.
                    SyncButton.Text = "同步店铺数据";
                }
                // Removing the handlers pairs with the adds in btnTBSJ_Click, keeping exactly one
                // subscription per run.
                DataWorker.DoWork -= new DoWorkEventHandler(DataWorker_DoWork);
                DataWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(DataWorker_RunWorkerCompleted);
            }
            catch
            {
                // Any exception in the completion work only zeroes both progress bars.
                this.TotalProgressBar.Value1 = 0;
                this.ItemProgressBar.Value1 = 0;
                return;
            }
        }
        #region 保存和加载大标题列表
        //保存大标题
        private void SyncDoubleTitles()
        {
            // On first run, with no DoubleTitle.xml, one BBDouTitle per item is built with the
            // current name and the placeholder NewTile text, and the whole list is serialized.
            // Otherwise the existing file is patched item by item.
            try
            {
                List<BBDouTitle> collection = null;
                XmlDocument lastest = null;
                string titlePath = AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\DoubleTitle.xml";
                if (System.IO.File.Exists(titlePath))
                {
                    lastest = new XmlDocument();
                    lastest.Load(titlePath);
                }
                else
                {
                    collection = new List<BBDouTitle>();
                }
                for (int i = 0; i < ItemList.Count; i++)
                {
                    BBDouTitle info = null;
                    if (collection != null)
                    {
                        info = new BBDouTitle();
                        info.BBid = ItemList[i].BBId;
                        info.CurTitle = ItemList[i].BBName;
                        info.NewTile = "点击此处，添加宝贝大标题！";
                        collection.Add(info);
                    }
                    else
                    {
                        // An item already in the file has only its first child, CurTitle,
                        // overwritten, so NewTile text the user entered survives. A new item is
                        // appended under the ArrayOfBBDouTitle root in the same element shape the
                        // serializer writes.
                        XmlNode lastest1 = lastest.SelectSingleNode("//BBDouTitle[@BBid='" + ItemList[i].BBId + "']");
                        if (lastest1 == null)
                        {
                            XmlNode newusers = lastest.SelectSingleNode("//ArrayOfBBDouTitle");

                            XmlElement newuser = lastest.CreateElement("BBDouTitle");
                            newuser.SetAttribute("BBid", ItemList[i].BBId);

                            XmlElement username = lastest.CreateElement("CurTitle");
                            username.InnerText = ItemList[i].BBName;

                            XmlElement pwd = lastest.CreateElement("NewTile");
                            pwd.InnerText = "点击此处，添加宝贝大标题！";

                            newuser.AppendChild(username);
                            newuser.AppendChild(pwd);

                            newusers.AppendChild(newuser);
                            // The file is saved after every item, so N items mean N saves. Entries
                            // for items no longer in ItemList are never removed.
                            lastest.Save(titlePath);
                        }
                        else
                        {
                            lastest1.ChildNodes[0].InnerText = ItemList[i].BBName;
                            lastest.Save(titlePath);
                        }
                    }
                }
                if (collection != null)
                {
                    #region 序列化大标题列表

                    System.Xml.Serialization.XmlSerializer LMseria = new System.Xml.Serialization.XmlSerializer(typeof(List<BBDouTitle>));
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(titlePath);
                    LMseria.Serialize(sw, collection);
                    sw.Close();

                    #endregion
                }
            }
            catch (System.Exception)
            {
            }
        }
        private void RebuildBaobeiGrid()
        {
            BindingList<BDdata> list = new BindingList<BDdata>();
            // mode is the same list object as ItemList, so this sort reorders ItemList itself.
            List<ItemInfo> mode = ItemList;
            mode.Sort(new SaleNumDescendingComparer());
            for (int i = 0; i < mode.Count; i++)
            {
                try
                {
                    System.Drawing.Image img = null;
                    string imgPath = AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\image\\";
                    if (System.IO.File.Exists(imgPath + mode[i].BBId + ".jpg"))
                    {
                        img = PictureFromFile(imgPath + mode[i].BBId + ".jpg");
                    }
                    BDdata model = new BDdata(i + 1, img, mode[i].BBName, ConvertHelper.GetInteger(mode[i].SaleNum), ConvertHelper.GetDouble(mode[i].ZHlv), mode[i].TLdate, mode[i].SYdate, mode[i].BBId, mode[i].url);
                    list.Add(model);
                }
                catch { }
                // list is the same object on every pass, so once the loop ends the grid is bound
                // to every row that was built.
                BbxGrid.DataSource = list;
            }
        }
        #endregion
        /// <summary>
        /// Takes object so it fits the ReportFailure delegate. It is used for success text as well
        /// as failure text.
        /// </summary>
        private void SetSyncButtonText(object text)
        {
            SyncButton.Text = text.ToString();
        }
        private void UpdateItemProgress(int progress)
        {
            try
            {
                // A progress value at or above the bar's Maximum wraps the bar back to 0. With
                // Maximum 100, progress 100 shows "0/" plus ShopInfo.BBNum. The label is updated
                // only while it is visible.
                if (!(progress < this.ItemProgressBar.Maximum))
                {
                    this.ItemProgressBar.Value1 = 0;
                    if (this.lblprocess.Visible)
                        lblprocess.Text = this.ItemProgressBar.Value1 + "/" + this.ShopInfo.BBNum;
                }
                else
                {
                    this.ItemProgressBar.Value1 = progress;
                    if (this.lblprocess.Visible)
                        lblprocess.Text = this.ItemProgressBar.Value1 + "/" + this.ShopInfo.BBNum;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sets the overall bar directly, and any exception from the control is swallowed.
        /// </summary>
        private void UpdateTotalProgress(int progress)
        {
            try
            {
                this.TotalProgressBar.Value1 = progress;
            }
            catch
            {
            }
        }
    }
}
