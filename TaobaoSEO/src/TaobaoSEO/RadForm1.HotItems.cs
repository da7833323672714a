/*
 * Runs the hot-items tab and several start/stop toggles on the form. Each keyword button turns a
 * timer on or off, and its own label (开始 or 结束) holds that state. The query button starts
 * RunSearch on a background thread. RunSearch empties t_tbgoods, then requests each page of the
 * hot-offer rank from the Taobao or Tmall sycm host, chosen by GlobalSettings.Offset, and hands
 * each page to SaveGoodsPage. SaveGoodsPage parses items with ExtractField, downloads each
 * thumbnail, adds it to the grid through Invoke into AddGoodsRow, waits on PauseEvent2 for pause
 * and resume, and bulk-inserts the page's rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Threading;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;
using HtmlAgilityPack;
using AppGlobals;
using Records;
using userLib;
using System.Collections.Generic;
using YingLuo.Common;

namespace TaobaoSEO
{
    public partial class RadForm1 : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// The button label is the toggle state: 开始 means the timer is off. Only this handler trims
        /// the keyword before its empty check, so a blank-only keyword is rejected here but
        /// accepted by the other toggles.
        /// </summary>
        private void tc_btnChangemoren_Click(object sender, EventArgs e)
        {
            if (tc_txt_change_moren.Text.Trim() == "")
                MessageBox.Show("关键词不能为空");

            else if (tc_btnChangemoren.Text == "开始")
            {

                this.MorenSearchTimer.Enabled = true;
                this.tc_btnChangemoren.Text = "结束";



                // The keyword box is locked while the timer runs and unlocked when it stops, so
                // the keyword cannot be edited during a run.
                this.tc_txt_change_moren.Enabled = false;
            }
            else
            {
                this.MorenSearchTimer.Enabled = false;
                this.tc_btnChangemoren.Text = "开始";
                this.tc_txt_change_moren.Enabled = true;

            }
        }

        private void tc_btnChangeRenqi_Click(object sender, EventArgs e)
        {
            if (tc_txt_change_renqi.Text == "")
                MessageBox.Show("关键词不能为空");
            else if (tc_btnChangeRenqi.Text == "开始")
            {
                this.RenqiSearchTimer.Enabled = true;
                this.tc_btnChangeRenqi.Text = "结束";
                this.tc_txt_change_renqi.Enabled = false;
            }
            else
            {
                this.RenqiSearchTimer.Enabled = false;
                this.tc_btnChangeRenqi.Text = "开始";
                this.tc_txt_change_renqi.Enabled = true;
            }
        }

        /// <summary>
        /// Unlike the default, popularity and category toggles, this one never disables its keyword
        /// box, so the keyword stays editable while the timer runs.
        /// </summary>
        private void tc_btnChangeTianmao_Click(object sender, EventArgs e)
        {
            if (tc_txt_change_tianmao.Text=="")
                MessageBox.Show("关键词不能为空");
            else if (tc_btnChangeTianmao.Text == "开始")
            {
                this.TianmaoSearchTimer.Enabled = true;
                this.tc_btnChangeTianmao.Text = "结束";
            }
            else
            {
                this.TianmaoSearchTimer.Enabled = false;
                this.tc_btnChangeTianmao.Text = "开始";
            }
        }

        private void tc_btnChangeLeimu_Click(object sender, EventArgs e)
        {
            if (tc_txt_change_leimu.Text == "")
                MessageBox.Show("地址不能为空");
            else if (tc_btnChangeLeimu.Text == "开始")
            {
                this.LeimuSearchTimer.Enabled = true;
                this.tc_btnChangeLeimu.Text = "结束";
                this.tc_txt_change_leimu.Enabled = false;
            }
            else
            {
                this.LeimuSearchTimer.Enabled = false;
                this.tc_btnChangeLeimu.Text = "开始";
                this.tc_txt_change_leimu.Enabled = true;
            }
        }

        /// <summary>
        /// The label chooses between start and stop. Stopping only sets StopRequested, so pricedeal
        /// has to poll that flag, and this handler does not put the label back to 开始 itself.
        /// </summary>
        private void radXX_Click(object sender, EventArgs e)
        {
            if (SearchToggleButton.Text == "开始")
            {

                ShellCommands.ClearIeTracks();
                tc_dgv_downtime.Rows.Clear();
                // Convert.ToInt32 throws a FormatException if the page combo text is not an
                // integer. That happens before the thread starts, so nothing runs.
                SelectedPageCount = Convert.ToInt32(tc_cb_pages.Text.Trim());
                SalesKeyword = tc_txt_xiaolianggjc.Text.Trim();
                MinSalesFilter = tc_cb_zuidixiaoliang.Text;
                StopRequested = false;
                Thread thread = new Thread(pricedeal);
                thread.IsBackground = true;
                thread.Start();
                SearchToggleButton.Text = "结束";
            }
            else
            {
                StopRequested = true;
            }
        }

        /// <summary>
        /// Sets the widths of grid columns 0 to 8, the same indices AddGoodsRow fills, so the grid
        /// needs at least nine columns. Each combo binds a list of Item objects through Value and
        /// Text, and SelectedValue "1" preselects 最近一天 in the time combos and pc端 in the device
        /// combos.
        /// </summary>
        private void InitializeGridAndCombos()
        {
            this.dgv_goods.Columns[0].Width = 50;
            this.dgv_goods.Columns[1].Width = 70;//图片
            this.dgv_goods.Columns[2].Width = 350;//标题
            this.dgv_goods.Columns[3].Width = 50;//pc访客数
            this.dgv_goods.Columns[4].Width = 50;//pc浏览量
            this.dgv_goods.Columns[5].Width = 50;//pc支付金额
            this.dgv_goods.Columns[6].Width = 50;//pc支付买家数
            this.dgv_goods.Columns[7].Width = 50;//pc转换率
            this.dgv_goods.Columns[8].Width = 70;//选中

            ArrayList arrayList = new ArrayList();
            arrayList.Add(new TaobaoSEO.business.Item("最近一天", "1"));
            arrayList.Add(new TaobaoSEO.business.Item("最近七天", "7"));
            this.comboBox1.DataSource = arrayList;
            this.comboBox1.ValueMember = "Value";
            this.comboBox1.DisplayMember = "Text";
            this.comboBox1.SelectedValue = "1";


            ArrayList arrayList2 = new ArrayList();
            arrayList2.Add(new TaobaoSEO.business.Item("所有终端", "0"));
            arrayList2.Add(new TaobaoSEO.business.Item("pc端", "1"));
            arrayList2.Add(new TaobaoSEO.business.Item("无线端", "2"));
            this.comboBox2.DataSource = arrayList2;
            this.comboBox2.ValueMember = "Value";
            this.comboBox2.DisplayMember = "Text";
            this.comboBox2.SelectedValue = "1";

            ArrayList arrayList3 = new ArrayList();
            arrayList3.Add(new TaobaoSEO.business.Item("所有终端", "0"));
            arrayList3.Add(new TaobaoSEO.business.Item("pc端", "1"));
            arrayList3.Add(new TaobaoSEO.business.Item("无线端", "2"));
            this.combox_duankou.DataSource = arrayList3;
            this.combox_duankou.ValueMember = "Value";
            this.combox_duankou.DisplayMember = "Text";
            this.combox_duankou.SelectedValue = "1";

            ArrayList arrayList4 = new ArrayList();
            arrayList4.Add(new TaobaoSEO.business.Item("最近一天", "1"));
            arrayList4.Add(new TaobaoSEO.business.Item("最近七天", "7"));
            arrayList4.Add(new TaobaoSEO.business.Item("最近30天", "30"));
            this.combox_curtime.DataSource = arrayList4;
            this.combox_curtime.ValueMember = "Value";
            this.combox_curtime.DisplayMember = "Text";
            this.combox_curtime.SelectedValue = "1";
        }
        /// <summary>
        /// Only digits, Enter and Backspace get through, and any other key is dropped by marking it
        /// Handled. char.IsNumber also accepts non-ASCII numeric characters.
        /// </summary>
        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\r' && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }
        private void seed_tab_TabSelected(object sender, Telerik.WinControls.UI.TabEventArgs e)
        {

        }

        /// <summary>
        /// logintype 0 means not logged in. The label changes to 已登录 as soon as the ShengYJLoad
        /// dialog closes.
        /// </summary>
        private void radButton6_Click(object sender, EventArgs e)//登录
        {
            if (logintype.Equals(0))
            {
                new TaobaoSEO.winforms.ShengYJLoad().ShowDialog();
                this.radButton6.Text = "已登录";
            }
            else
            {
                MessageBox.Show("已经登录，请不要重新登陆！", "提醒！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// RunSearch reads this through Invoke, so the combo is touched only on the UI thread. The
        /// value is "0", "1" or "2", as set up in InitializeGridAndCombos.
        /// </summary>
        private string GetDeviceType()
        {
            return this.comboBox2.SelectedValue.ToString();
        }

        /// <summary>
        /// A three-state button. 开始查询 starts a fresh search. 暂停 resets PauseEvent2, so the worker
        /// blocks at its next WaitOne, and 继续 sets it again to resume.
        /// </summary>
        private void radButton7_Click(object sender, EventArgs e)
        {

            if (logintype.Equals(0))
            {
                MessageBox.Show("请先登录再查询数据！", "提醒！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (radButton7.Text.Equals("开始查询"))
            {
                LastSyncTime = DateTime.Now;
                radButton7.Text = "暂停";
                // Clearing the sort and the rows makes AddGoodsRow number the rows from 1 again
                // and append them in fetch order.
                this.dgv_goods.MasterGridViewTemplate.SortExpressions.Clear();
                dgv_goods.Rows.Clear();
                Thread thread = new Thread(new ThreadStart(RunSearch));
                thread.IsBackground = true;
                thread.Start();
            }
            else if (radButton7.Text.Equals("暂停"))
            {
                radButton7.Text = "继续";
                // A pause takes effect only after the current item has been added, because
                // SaveGoodsPage checks the event once per item.
                PauseEvent2.Reset();
            }
            else
            {
                radButton7.Text = "暂停";
                PauseEvent2.Set();
            }

        }

        private void ShowProgress(int pageIndex, int itemIndex, string title)
        {
            lb_messages.Text = "当前正在查询:条" + itemIndex + "/" + pageIndex + "页，查询宝贝-" + title;
        }

        private void RunSearch()
        {
            if (Directory.Exists(this.ImageFolder2) == false)
                Directory.CreateDirectory(this.ImageFolder2);

            // The table is emptied at the start of every run, so it only ever holds the latest
            // query's rows.
            database.ExecuteNonQuery("delete from t_tbgoods", null);

            Invoke(new FlagHandler(SetTimerRunning), new object[] { 0 });

            // The device value ("0", "1" or "2") is read once for the whole run and placed in
            // every page request.
            string device = (string)Invoke(new DeviceTypeProvider(GetDeviceType));

            // Requests pages 1 to PageLimit, passed as i + 1, and stops early at the first page
            // that has no items or reports an error.
            for (int i = 0; i < GlobalSettings.PageLimit; i++)
            {
                string[] array = null;
                if (GlobalSettings.Offset.Equals(0))
                {
                    // The response is split on "auctionId", so every segment after the first holds
                    // one item's fields. The first segment is whatever text comes before the first
                    // item.
                    array = UserSession.GetHtml("http://sycm.taobao.com/live/rank/getHotOfferRank.jsonp?callback=jQuery1102039228957127132824_1397199131229&page=" + (i + 1).ToString() + "&index=uv&device=" + device + "&_=1397199131232", GlobalSettings.DefaultText, Encoding.UTF8).Split(new string[]
                    {
             "auctionId"
                    }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    array = UserSession.GetHtml("http://sycm.sj.tmall.com/live/rank/getHotOfferRank.jsonp?callback=jQuery1102039228957127132824_1397199131229&page=" + (i + 1).ToString() + "&index=uv&device=" + device + "&_=1397199131232", GlobalSettings.DefaultText, Encoding.UTF8).Split(new string[]
                    {
             "auctionId"
                    }, StringSplitOptions.RemoveEmptyEntries);
                }
                // Length 1 means "auctionId" never occurred, so the page had no items; text
                // containing 系统出错 also ends the loop.
                if (array[0].IndexOf("系统出错") != -1 || array.Length == 1)
                {
                    break;
                }
                // i + 1 is passed so the progress text shows pages counting from 1.
                SaveGoodsPage(array, i + 1);
            }
            // SetTimerRunning is called with 0 before the page loop and with 1 after it, so the
            // two calls bracket the whole run.
            Invoke(new FlagHandler(SetTimerRunning), new object[] { 1 });
            // The row count is read from dgv_goods on the worker thread, while the argument array
            // is built and before Invoke runs.
            Invoke(new ButtonLabelHandler(SetButtonAndLabelText), new object[]
            {
        this.radButton7, this.lb_messages, "开始查询", "查询完毕，总共查询数据："+this.dgv_goods.Rows.Count+"条！"
            });

        }

        /// <summary>
        /// Makes at most four fetch attempts: the first call plus up to three retries while the
        /// result is null. If every attempt fails, img.Save on null throws, the empty catch
        /// swallows it, and no file is written. AddGoodsRow then shows no image for that item.
        /// </summary>
        private void DownloadImage(string imageUrl, string fileName)
        {
            try
            {
                int i = 0;
                // The file is named after the item id, which is the path AddGoodsRow checks when
                // it loads the picture.
                string str = this.ImageFolder2 + Path.DirectorySeparatorChar + fileName + ".jpg";
                Image img = GetImageSteram(imageUrl);
                while (img == null && i != 3)
                {
                    img = GetImageSteram(imageUrl);
                    i++;
                }
                img.Save(str, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            catch
            {
            }
        }

        private string GetDeviceTypeForSave()
        {
            return this.comboBox2.SelectedValue.ToString();
        }

        /// <summary>
        /// Only segments that contain "itemModel" become items. Each row must list its values in
        /// the order of dataColumns for InsertMore: remark1 gets the device value, reamrk2 a full
        /// timestamp and remark3 the short date.
        /// </summary>
        private void SaveGoodsPage(string[] segments, int pageIndex)
        {
            GoodsItem2 goods = null;
            string insertSql = "insert into t_tbgoods (title,imgurl,pcvisitor,pcviews,pcmoney,pcbuyer,pcrate,itemid,remark1,reamrk2,remark3) values(@title,@imgurl,@pcvisitor,@pcviews,@pcmoney,@pcbuyer,@pcrate,@itemid,@remark1,@reamrk2,@remark3)";
            List<List<string>> list = new List<List<string>>();
            string[] dataColumns = new string[]
            {
        "title",
        "imgurl",
        "pcvisitor",
        "pcviews",
        "pcmoney",
        "pcbuyer",
        "pcrate",
        "itemid",
        "remark1",
        "reamrk2",
        "remark3"
            };
            List<string> row = null;

            if (segments != null)
            {
                if (segments.Length > 0)
                {
                    for (int i = 0; i < segments.Length; i++)
                    {
                        if (segments[i].IndexOf("itemModel") != -1)
                        {
                            goods = new GoodsItem2();

                            row = new List<string>();
                            goods.title = ExtractField(segments[i], "title");
                            row.Add(goods.title);
                            goods.imgurl = ExtractField(segments[i], "itemPicUrl");
                            // Every ".jpg" in the URL is rewritten, for example "a/b.jpg" becomes
                            // "a/b.jpg_70x70.jpg". That rewritten URL is both downloaded and saved
                            // to the database.
                            goods.imgurl = goods.imgurl.Replace(".jpg", ".jpg_70x70.jpg");

                            row.Add(goods.imgurl);
                            goods.pcvisitor = ConvertHelper.GetInteger(ExtractField(segments[i], "uv"));
                            row.Add(goods.pcvisitor.ToString());
                            goods.pcviews = ConvertHelper.GetInteger(ExtractField(segments[i], "pv"));
                            row.Add(goods.pcviews.ToString());
                            // gmv is divided by 100 and kept with two decimals, for example 12345
                            // becomes 123.45.
                            goods.pcmoney = ConvertHelper.GetDecimal(ExtractField(segments[i], "gmv")) / 100m;
                            row.Add(goods.pcmoney.ToString("0.00"));
                            goods.pcbuyer = ConvertHelper.GetInteger(ExtractField(segments[i], "buyerCnt"));
                            row.Add(goods.pcbuyer.ToString());
                            goods.pcrate = ConvertHelper.GetDecimal(ExtractField(segments[i], "payRate"));
                            row.Add(goods.pcrate.ToString());
                            goods.itemid = ExtractField(segments[i], "itemId");
                            row.Add(goods.itemid);
                            // The device value is fetched through Invoke twice per item, once as
                            // text for the database row and once parsed into remark1.
                            row.Add((string)Invoke(new DeviceTypeProviderForSave(GetDeviceTypeForSave)));
                            goods.remark1 = ConvertHelper.GetInteger(((string)Invoke(new DeviceTypeProviderForSave(GetDeviceTypeForSave))).ToString());
                            goods.remark2 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            row.Add(goods.remark2.ToString());
                            goods.remark3 = DateTime.Now.ToShortDateString();
                            row.Add(goods.remark3.ToString());
                            list.Add(row);
                            // The image is downloaded on this worker thread and saved before AddGoodsRow
                            // runs, because that method loads the file from ImageFolder2 by itemid.
                            DownloadImage(goods.imgurl, goods.itemid);
                            // The image has already been saved by this point, so AddGoodsRow can
                            // find the file for the row.
                            Invoke(new GoodsRowAdder(AddGoodsRow), new object[]
                            {
                        goods
                            });
                            Invoke(new PagedTextHandler(ShowProgress), new object[]
                            {
                        pageIndex, i + 1, goods.title
                            });
                            // Blocks here while the query is paused, between one item and the
                            // next.
                            PauseEvent2.WaitOne();
                        }
                    }
                    // One bulk insert per page, after all its items have been shown. If the thread
                    // ends partway through a page, none of that page's rows reach the table.
                    database.InsertMore(insertSql, list, dataColumns);
                }
            }
            // ProcessedPageCount is reset to 0 after every page, including a page with no
            // segments.
            this.ProcessedPageCount = 0;
        }

        /// <summary>
        /// Runs on the UI thread through Invoke and appends one row. The number in column 0 is
        /// rowIndex + 1, so the first row shows 1. Image.FromFile keeps the jpg locked while its
        /// Image is alive, and select.png is loaded again for each row.
        /// </summary>
        private void AddGoodsRow(GoodsItem2 goods)
        {
            this.LastImageUrl = goods.imgurl;
            this.dgv_goods.RowCount++;
            int rowIndex = this.dgv_goods.RowCount - 1;
            this.dgv_goods.Rows[rowIndex].Cells[0].Value = rowIndex + 1;
            Image value = File.Exists(this.ImageFolder2 + Path.DirectorySeparatorChar + goods.itemid + ".jpg") ? Image.FromFile(this.ImageFolder2 + Path.DirectorySeparatorChar + goods.itemid + ".jpg") : null;
            this.dgv_goods.Rows[rowIndex].Height = 70;
            this.dgv_goods.Rows[rowIndex].Cells[1].Value = value;
            this.dgv_goods.Rows[rowIndex].Cells[2].Value = goods.title;
            this.dgv_goods.Rows[rowIndex].Cells[3].Value = goods.pcvisitor;
            this.dgv_goods.Rows[rowIndex].Cells[4].Value = goods.pcviews;
            this.dgv_goods.Rows[rowIndex].Cells[5].Value = goods.pcmoney.ToString("0.00");
            this.dgv_goods.Rows[rowIndex].Cells[6].Value = goods.pcbuyer;
            this.dgv_goods.Rows[rowIndex].Cells[7].Value = goods.pcrate;
            Image value1 = Image.FromFile(Path.Combine(Application.StartupPath, "images", "select.png"));
            this.dgv_goods.Rows[rowIndex].Cells[8].Value = value1;
            // The whole item is stored in the row's Tag, so later handlers can get its id and
            // figures back from the row.
            this.dgv_goods.Rows[rowIndex].Tag = goods;
        }

        /// <summary>
        /// Splits a segment on commas and uses the first piece that contains key as a substring.
        /// That piece's text is the key for title and itemPicUrl, and the key's name in the JSON
        /// for the rest.
        /// </summary>
        private string ExtractField(string text, string key)
        {
            string result = "";
            string[] array = text.Split(new char[]
            {
         ','
            });
            // Returns "" when no piece contains the key, so callers get an empty string that
            // ConvertHelper then parses. Past this check the loop below is sure to find a match.
            if (Array.TrueForAll(array, delegate (string part)
            {
                return !(part.IndexOf(key) != -1);
            }))
            {
                return result;
            }
            if (array != null && array.Length > 0)
            {
                int i = 0;
                while (i < array.Length)
                {

                    if (array[i].IndexOf(key) == -1)
                    {
                        i++;
                    }
                    else
                    {
                        // For title, the piece is split on the key followed by a quote-colon-quote
                        // and on bare quotes, and the third non-empty part is taken. For
                        // itemPicUrl, the first part is taken.
                        if (key.Equals("title"))
                        {
                            result = array[i].Split(new string[]
                            {
                    key + "\":\"",
                    "\""
                            }, StringSplitOptions.RemoveEmptyEntries)[2];
                            break;
                        }
                        if (key.Equals("itemPicUrl"))
                        {
                            result = array[i].Split(new string[]
                            {
                    key + "\":\"",
                    "\""
                            }, StringSplitOptions.RemoveEmptyEntries)[0];
                            break;
                        }
                        // Other keys take the text after the first colon, for example "uv":42
                        // gives 42.
                        result = array[i].Split(new char[]
                        {
                    ':'
                        })[1].Replace(",", "");
                        break;
                    }

                }
            }
            return result;
        }

    }
}
