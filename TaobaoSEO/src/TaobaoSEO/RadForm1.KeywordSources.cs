/*
 * Pulls a shop's recent visit log from the linezing API, parses each visit into a keyword record,
 * saves the new ones to SQLite and fills the goods grids from the saved data. The visit log comes
 * back as one string cut into records on "},{". Each record goes through ParseVisitRecord, which
 * reads the search keyword from the referrer's query and turns the referrer into a sort code with
 * GetSortCode. Records no newer than GetLastVisitTime are skipped, so a repeat sync only adds
 * later visits. Background threads change the UI only through Invoke. intervalTimer, syncTimer and
 * the two wait handles pace and pause those threads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Records;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using userLib;
using YingLuo.Common;

namespace TaobaoSEO
{
    public partial class RadForm1 : RadForm
    {
        /// <summary>
        /// Appends one grid row per t_tbgoods row whose remark3 matches dateTimePicker1's short
        /// date string. Cells and Tag are filled only when the item's cached image file exists.
        /// </summary>
        private void LoadGoodsGrid()
        {
            DataTable dataTable = this.database.ExecuteDataTable("select * from t_tbgoods where remark3=@remark3", new SQLiteParameter[] { new SQLiteParameter("@remark3", this.dateTimePicker1.Value.ToShortDateString()) });
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                RadGridView grid = this.dgv_goods;
                int count = grid.RowCount;
                // The row is added before the image check, so an item without a cached image still
                // leaves a row that holds only its running number.
                grid.RowCount = count + 1;
                int rowIndex = count;
                // This is overwritten on every pass, so after the loop it holds the image URL of
                // the last row read.
                this.LastImageUrl = dataTable.Rows[i]["imgurl"].ToString();
                this.dgv_goods.Rows[rowIndex].Cells[0].Value = rowIndex + 1;
                // The image cache names each file "<itemid>.jpg" inside ImageFolder2.
                string fileName = this.ImageFolder2 + Path.DirectorySeparatorChar + dataTable.Rows[i]["itemid"]+".jpg";
                if (File.Exists(fileName))
                {
                    Image image = Image.FromFile(this.ImageFolder2 + Path.DirectorySeparatorChar + dataTable.Rows[i]["itemid"] + ".jpg");
                    this.dgv_goods.Rows[rowIndex].Height = 70;
                    this.dgv_goods.Rows[rowIndex].Cells[1].Value = image;
                    this.dgv_goods.Rows[rowIndex].Cells[2].Value = dataTable.Rows[i]["title"].ToString();
                    this.dgv_goods.Rows[rowIndex].Cells[3].Value = dataTable.Rows[i]["pcvisitor"].ToString();
                    this.dgv_goods.Rows[rowIndex].Cells[4].Value = dataTable.Rows[i]["pcviews"].ToString();
                    this.dgv_goods.Rows[rowIndex].Cells[5].Value = YingLuo.Common.ConvertHelper.GetDecimal(dataTable.Rows[i]["pcmoney"]).ToString("0.00");
                    this.dgv_goods.Rows[rowIndex].Cells[6].Value = dataTable.Rows[i]["pcbuyer"].ToString();
                    this.dgv_goods.Rows[rowIndex].Cells[7].Value = dataTable.Rows[i]["pcrate"].ToString();
                    // The select.png icon in column 8 is loaded from the images folder under the
                    // startup path for every row.
                    Image image2 = Image.FromFile(Path.Combine(Application.StartupPath, "images", "select.png"));
                    this.dgv_goods.Rows[rowIndex].Cells[8].Value = image2;
                    // The Tag holds the item id and remark1 that dgv_goods_CellClick later reads
                    // back to load effect data.
                    GoodsItem2 item = new GoodsItem2();
                    item.remark1 = YingLuo.Common.ConvertHelper.GetInteger(dataTable.Rows[i]["remark1"]);
                    item.itemid = dataTable.Rows[i]["itemid"].ToString();
                    this.dgv_goods.Rows[rowIndex].Tag = item;
                }
            }
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #region //定时查询方法
        /// <summary>
        /// A state of 1 starts intervalTimer and any other value stops it. Worker threads reach it
        /// through a FlagHandler passed to Invoke.
        /// </summary>
        private void SetTimerRunning(int state)
        {
            if (state.Equals(1))
            {
                this.intervalTimer.Start();
            }
            else
            {
                this.intervalTimer.Stop();
            }
        }

        /// <summary>
        /// ProcessedPageCount counts ticks, and the period in ticks is the txttime value times 60.
        /// The label shows the remainder as minutes and seconds.
        /// </summary>
        private void intervalTimer_Tick(object sender, EventArgs e)
        {
            // A blank or non-positive interval turns the tick into a no-op, so the counter does
            // not advance.
            if (YingLuo.Common.ConvertHelper.GetInteger(this.txttime.Text) <= 0) return;
            this.ProcessedPageCount++;
            // Example: with txttime at 5 the period is 300, so the search starts on the tick where
            // the counter reaches 300. The timer is stopped first, so RunSearch runs on its own
            // background thread without further ticks.
            if ((this.ProcessedPageCount % (YingLuo.Common.ConvertHelper.GetInteger(this.txttime.Text) * 60)) == 0)
            {
                this.radButton7.Text = "暂停";
                LastSyncTime = DateTime.Now;
                this.dgv_tbgoods.MasterGridViewTemplate.SortExpressions.Clear();
                this.dgv_goods.Rows.Clear();
                // Here Invoke stops the timer at once, because Tick is raised on the UI thread.
                this.Invoke(new FlagHandler(this.SetTimerRunning), new object[] { 0 });
                Thread thread = new Thread(new ThreadStart(this.RunSearch));
                thread.IsBackground = true;
                thread.Start();
            }
            // The counter is only past the period when a tick arrives after the search tick. The
            // login is then taken as lost: the timer stops, the counter resets, logintype drops to
            // 0 and the button goes back to its login caption.
            if ((YingLuo.Common.ConvertHelper.GetInteger(this.txttime.Text) * 60) - this.ProcessedPageCount < 0)
            {
                this.SetTimerRunning(0);
                this.ProcessedPageCount = 0;
                TaobaoSEO.RadForm1.logintype = 0;
                MessageBox.Show("账号失效，请重新登陆后继续查询！", "提醒！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.radButton6.Text = "登陆";
            }
            else
            {
                // Example: period 300 and counter 125 leave 175, shown as 2 minutes 55 seconds.
                this.lb_next.Text = "温馨提示：距下次统计时间还有" + (((YingLuo.Common.ConvertHelper.GetInteger(this.txttime.Text) * 60) - this.ProcessedPageCount) / 60) + "分" + (((YingLuo.Common.ConvertHelper.GetInteger(this.txttime.Text) * 60) - this.ProcessedPageCount) % 60) + "秒,上次统计时间：" + LastSyncTime.ToString("yyyy-MM-dd: HH:mm:ss");
            }
        }

        /// <summary>
        /// Only the digits 0–9 (0x30–0x39) and backspace (8) get through. Setting Handled drops any
        /// other key.
        /// </summary>
        private void txttime_KeyPress(object sender, KeyPressEventArgs e)
        {
            int ch = e.KeyChar;
            if (((ch < 0x30) || (ch > 0x39)) && (ch != 8))
            {
                e.Handled = true;
            }
            // KeyPress fires before the typed character is inserted, so this reads the old Text.
            // Typing into an empty box therefore shows the message and clears the box.
            if (YingLuo.Common.ConvertHelper.GetInteger(this.txttime.Text) <= 0)
            {
                MessageBox.Show("输入的时间间隔错误，请输入正整数！", "提醒！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txttime.Text = "";
            }
        }

        #endregion

        /// <summary>
        /// Negative indices come from header clicks and are ignored.
        /// </summary>
        private void dgv_goods_CellClick(object sender, GridViewCellEventArgs e)
        {
            if ((e.ColumnIndex >= 0) && (e.RowIndex >= 0))
            {
                // A row without a GoodsItem2 Tag gives null here, so nothing is loaded for it.
                this.SelectedItem = (GoodsItem2)this.dgv_goods.Rows[e.RowIndex].Tag;
                if ((this.SelectedItem != null) && (!this.SelectedItem.itemid.Equals("")))
                {
                    this.LoadItemEffectData(this.SelectedItem, this.comboBox1.Text);
                }
            }
        }

        /// <summary>
        /// Changing the period reloads the selected item. The first option is passed as an empty
        /// string and every other option as the seven-day text.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.SelectedItem != null)
            {
                if (this.comboBox1.Text.Equals("最近一天"))
                {
                    this.LoadItemEffectData(this.SelectedItem, "");
                }
                else
                {
                    this.LoadItemEffectData(this.SelectedItem, "最近七天");
                }
            }
        }

        /// <summary>
        /// The button caption is the state. The first caption starts a fresh sync, the second
        /// pauses it and any other caption resumes it.
        /// </summary>
        private void PauseButton_Click(object sender, EventArgs e)
        {
            if (this.PauseButton.Text.Equals("同步数据"))
            {
                // Sort expressions are cleared before the rows so that rows added later are not
                // re-sorted while the worker fills the grid.
                this.PauseButton.Text = "暂停";
                this.LastStatTime = DateTime.Now;
                this.PendingRows.Clear();
                this.dgv_tbgoods.MasterGridViewTemplate.SortExpressions.Clear();
                this.dgv_tbgoods.Rows.Clear();
                Thread thread = new Thread(this.RunTbSyncWorker);
                thread.IsBackground = true;
                thread.Start();
            }
            else if (this.PauseButton.Text.Equals("暂停"))
            {
                this.PauseButton.Text = "继续";
                // Resetting the gate blocks RunTbSyncWorker at its next WaitOne, which comes
                // before it handles the next record. Set releases it.
                this.downloadGate.Reset();
            }
            else
            {
                this.PauseButton.Text = "暂停";
                this.downloadGate.Set();
            }
        }

        //淘宝店铺的数据打开
        private void LoadTbGoodsSummary()
        {
            // Today's summary rows come ordered by tbnum. remark3 is compared with the
            // ToShortDateString form that the sync writes, so both must use the same culture
            // format.
            DataTable dataTable = this.database.ExecuteDataTable("select * from v_tbgood_total where remark3=@remark3 order by tbnum  ", new SQLiteParameter[] { new SQLiteParameter("@remark3", DateTime.Now.ToShortDateString()) });
            if ((dataTable != null) && (dataTable.Rows.Count > 0))
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // Rows are added only for items whose cached image exists, unlike
                    // LoadGoodsGrid.
                    if (File.Exists(this.ImageFolder2 + Path.DirectorySeparatorChar + dataTable.Rows[i]["tbid"] + ".jpg"))
                    {
                        GoodsItem item = new GoodsItem();
                        RadGridView grid = this.dgv_tbgoods;
                        int count = grid.RowCount;
                        grid.RowCount = count + 1;
                        int rowIndex = count;
                        item.tbid = dataTable.Rows[i]["tbid"].ToString();
                        // The number shown is the source row index plus 1, so a skipped item
                        // leaves a gap. Example: if row 1 has no image, the grid shows 1 then 3.
                        this.dgv_tbgoods.Rows[rowIndex].Cells[0].Value = i + 1;
                        this.dgv_tbgoods.Rows[rowIndex].Height = 70;
                        Image image = Image.FromFile(this.ImageFolder2 + Path.DirectorySeparatorChar + item.tbid + ".jpg");
                        this.dgv_tbgoods.Rows[rowIndex].Cells[1].Value = image;
                        this.dgv_tbgoods.Rows[rowIndex].Cells[2].Value = dataTable.Rows[i]["tbnum"].ToString();
                        item.num = YingLuo.Common.ConvertHelper.GetInteger(dataTable.Rows[i]["tbnum"].ToString());
                        item.title = dataTable.Rows[i]["pagetitle"].ToString();
                        this.dgv_tbgoods.Rows[rowIndex].Tag = item;
                    }
                }
            }
        }

        /// <summary>
        /// The worker threads call this through Invoke. Setting visible false with maximum 0 hides
        /// the bar after a sync.
        /// </summary>
        private void SetProgressRange(bool visible, int maximum)
        {
            this.progressBar1.Visible = visible;
            this.progressBar1.Maximum = maximum;
        }

        /// <summary>
        /// Value must stay within the Maximum set by SetProgressRange. The loops pass indices below
        /// the record count used as that Maximum.
        /// </summary>
        private void SetProgressValue(int value)
        {
            this.progressBar1.Value = value;
        }

        /// <summary>
        /// Same pattern as SetTimerRunning, but for syncTimer: 1 starts it and any other value
        /// stops it.
        /// </summary>
        private void SetSyncTimerRunning(int state)
        {
            if (state.Equals(1))
            {
                this.syncTimer.Start();
            }
            else
            {
                this.syncTimer.Stop();
            }
        }

        /// <summary>
        /// 获取要抓取页面的关键字相关信息
        /// </summary>
        private void SyncVisitRecords()
        {
            // The image cache folder is the "image" folder under the application base directory.
            this.ImageFolder2 = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "image");
            if (!Directory.Exists(this.ImageFolder2))
            {
                Directory.CreateDirectory(this.ImageFolder);
            }
            // Only visits logged after the newest stored curtime are inserted. Example: if the
            // newest stored time is 10:15:00, a visit at 10:15:00 is skipped and one at 10:15:01
            // is kept.
            DateTime dateTime = this.GetLastVisitTime();
            string sql = "insert into t_tbkeysvisit (keysource,pagetitle,keysword,tbgoodid,url,states,curtime,remark1,remark2,remark3) values(@keysource,@pagetitle,@keysword,@tbgoodid,@url,@states,@curtime,@remark1,@remark2,@remark3)";
            List<List<string>> insertObjs = new List<List<string>>();
            string[] insertKeys = new string[] { "keysource", "pagetitle", "keysword", "tbgoodid", "url", "states", "curtime", "remark1", "remark2", "remark3" };
            List<string> insertObj = null;
            string url = "http://api.linezing.com/=/view/recent/~/~?p4p=0&limit=9999&offset=0&_s=" + UserSession.SearchSessionKey + "&_c=OR.C%5B11%5D";
            string str = UserSession.GetHtml(url);
            // The API reply is cut into one string per visit object on the "},{" boundary, with no
            // JSON parser. The keys are then read from each piece by ParseVisitRecord.
            string[] strArray = str.Split(new string[] { "},{" }, StringSplitOptions.None);
            // A reply that yields only one piece is not processed. The method still resets
            // ProcessedPageCount at the end.
            if (strArray.Length > 1)
            {
                try
                {
                    if ((strArray != null) && (strArray.Length > 0))
                    {
                        this.Invoke(new LimitHandler(this.SetProgressRange), new object[] { true, strArray.Length });
                        // The interval timer is stopped for the whole sync, so no scheduled search
                        // starts halfway through.
                        this.Invoke(new FlagHandler(this.SetTimerRunning), new object[] { 0 });
                        for (int i = 0; i < strArray.Length; i++)
                        {
                            insertObj = new List<string>();

                            // Only pieces holding "is_baobei" are processed. Each one waits on
                            // PauseEvent2 first, so a reset handle stops the loop between records.
                            if (strArray[i].IndexOf("is_baobei") != -1)
                            {
                                this.PauseEvent2.WaitOne();
                                // A piece is dropped only when it contains both marker strings. A
                                // piece with one of them or neither goes on.
                                if ((strArray[i].IndexOf("本店首页") == -1) || (strArray[i].IndexOf("淘宝搜索") == -1))
                                {
                                    // A record without a keyword (null or empty source tag) is
                                    // never queued, whatever its time.
                                    PageRecord record = this.ParseVisitRecord(strArray[i]);
                                    if ((null != record.GetSourceTag()) && !record.GetSourceTag().Equals(""))
                                    {
                                        if (record != null)
                                        {
                                            // continue skips the Add below, so an old record adds
                                            // no empty row to insertObjs.
                                            if (YingLuo.Common.ConvertHelper.GetDateTime(record.curtime) <= dateTime)
                                            {
                                                continue;
                                            }
                                            insertObj.Add(record.keysource);
                                            insertObj.Add(record.pagetitle);
                                            // The keysword column gets the decoded keyword with
                                            // double quotes removed.
                                            insertObj.Add(record.GetSourceTag().Replace("\"", "").TrimEnd(new char[0]));
                                            this.Invoke(new NumberHandler(this.SetProgressValue), new object[] { i });
                                            insertObj.Add(record.tbgoodid);
                                            insertObj.Add(record.url);
                                            insertObj.Add(record.states.ToString());
                                            insertObj.Add(record.curtime.ToString());
                                            // remark1 is always written as the string form of 0
                                            // here, while RunTbSyncWorker writes record.remark1.
                                            insertObj.Add(YingLuo.Common.ConvertHelper.GetString(0));
                                            insertObj.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                            insertObj.Add(DateTime.Now.ToShortDateString());
                                        }
                                        insertObjs.Add(insertObj);
                                    }
                                }
                            }
                        }
                        // All queued rows go in one InsertMore call, matched by position to
                        // insertKeys. Any exception in parsing or inserting ends up in the empty
                        // catch, and none of the queued rows are inserted.
                        this.database.InsertMore(sql, insertObjs, insertKeys);
                    }
                }
                catch (Exception)
                {
                }
            }
            // The counter restarts so the next countdown runs a full period from this sync.
            ProcessedPageCount = 0;
        }

        //查询
        private void RunTbSyncWorker()
        {
            // RunTbSyncWorker has the same flow as SyncVisitRecords, but it waits on downloadGate,
            // pauses syncTimer and at the end refreshes the UI and restores the sync button.
            if (!Directory.Exists(this.ImageFolder2))
            {
                Directory.CreateDirectory(this.ImageFolder2);
            }
            DateTime dateTime = this.GetLastVisitTime();
            string sql = "insert into t_tbkeysvisit (keysource,pagetitle,keysword,tbgoodid,url,states,curtime,remark1,remark2,remark3) values(@keysource,@pagetitle,@keysword,@tbgoodid,@url,@states,@curtime,@remark1,@remark2,@remark3)";
            List<List<string>> insertObjs = new List<List<string>>();
            string[] insertKeys = new string[] { "keysource", "pagetitle", "keysword", "tbgoodid", "url", "states", "curtime", "remark1", "remark2", "remark3" };
            List<string> insertObj = null;

            string url = "http://api.linezing.com/=/view/recent/~/~?p4p=0&limit=9999&offset=0&_s=" + UserSession.SearchSessionKey + "&_c=OR.C%5B11%5D";
            string str = UserSession.GetHtml(url);
            string[] strArray = str.Split(new string[] { "},{" }, StringSplitOptions.None);
            if (strArray.Length > 1)
            {
                try
                {
                    if ((strArray != null) && (strArray.Length > 0))
                    {
                        this.Invoke(new LimitHandler(this.SetProgressRange), new object[] { true, strArray.Length });
                        // syncTimer is stopped while records are read and restarted below once the
                        // batch is stored.
                        this.Invoke(new FlagChangedHandler(this.SetSyncTimerRunning), new object[] { 0 });
                        for (int i = 0; i < strArray.Length; i++)
                        {
                            insertObj = new List<string>();
                            if (strArray[i].IndexOf("is_baobei") != -1)
                            {
                                // downloadGate is the handle that PauseButton_Click resets and
                                // sets, so a pause takes effect before the next matching record.
                                this.downloadGate.WaitOne();
                                if ((strArray[i].IndexOf("本店首页") == -1) || (strArray[i].IndexOf("淘宝搜索") == -1))
                                {
                                    PageRecord record = this.ParseVisitRecord(strArray[i]);
                                    if ((null != record.GetSourceTag()) && !record.GetSourceTag().Equals(""))
                                    {
                                        if (record != null)
                                        {
                                            if (YingLuo.Common.ConvertHelper.GetDateTime(record.curtime) <= dateTime)
                                            {
                                                continue;
                                            }
                                            insertObj.Add(record.keysource);
                                            insertObj.Add(record.pagetitle);
                                            insertObj.Add(record.GetSourceTag().Replace("\"", "").TrimEnd(new char[0]));
                                            this.Invoke(new NumberHandler(this.SetProgressValue), new object[] { i });
                                            insertObj.Add(record.tbgoodid);
                                            insertObj.Add(record.url);
                                            insertObj.Add(record.states.ToString());
                                            insertObj.Add(record.curtime.ToString());
                                            // Unlike the scheduled sync, this path stores the
                                            // parsed record's own remark1 value.
                                            insertObj.Add(record.remark1.ToString());
                                            insertObj.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                            insertObj.Add(DateTime.Now.ToShortDateString());
                                        }
                                        insertObjs.Add(insertObj);
                                    }
                                }
                            }
                        }
                        database.InsertMore(sql, insertObjs, insertKeys);
                    }
                }
                catch (Exception)
                {
                }
            }
            // These steps run even if the fetch or insert failed or the reply was skipped. The
            // timer count restarts, the timer runs again, the progress bar hides and the summary
            // grid reloads.
            ElapsedSeconds = 0;
            this.Invoke(new FlagChangedHandler(this.SetSyncTimerRunning), new object[] { 1 });
            this.Invoke(new LimitHandler(this.SetProgressRange), new object[] { false, 0 });
            this.Invoke(new LoadTbGoodsSummaryHandler(this.LoadTbGoodsSummary));
            // Passing null for the label makes SetButtonAndLabelText change only the button, back
            // to its start-sync caption.
            this.Invoke(new ButtonLabelHandler(this.SetButtonAndLabelText), new object[] { this.PauseButton, null, "同步数据", null });
        }

        /// <summary>
        /// Gives the newest curtime in t_tbkeysvisit. If the table is empty or the query fails, it
        /// gives midnight today instead, so on a first run only today's visits are kept.
        /// </summary>
        private DateTime GetLastVisitTime()
        {
            try
            {
                // The whole table is read and sorted descending, and only row 0 is used. curtime
                // is stored as "yyyy-MM-dd HH:mm:ss" text, so text order matches time order.
                DataTable dataTable = this.database.ExecuteDataTable("Select * From MAIN.[t_tbkeysvisit] order by curtime desc", null);
                if ((dataTable != null) && (dataTable.Rows.Count > 0))
                {
                    return YingLuo.Common.ConvertHelper.GetDateTime(dataTable.Rows[0]["curtime"]);
                }
                return YingLuo.Common.ConvertHelper.GetDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
            }
            catch
            {
                return YingLuo.Common.ConvertHelper.GetDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
            }
        }

        /// <summary>
        /// Lets a worker thread set a button caption and/or a label text in one Invoke call. A null
        /// control is left unchanged.
        /// </summary>
        private void SetButtonAndLabelText(RadButton button, Label label, string buttonText, string labelText)
        {
            if (button != null)
            {
                button.Text = buttonText;
            }
            if (label != null)
            {
                label.Text = labelText;
            }
        }

        /// <summary>
        /// Decodes a percent-encoded keyword. When no encoding is given, it picks UTF-8 or GB2312
        /// by testing whether the string decodes and re-encodes cleanly as UTF-8.
        /// </summary>
        public static string MyUrlDeCode(string str, Encoding encoding)
        {
            // The character class covers the CJK unified ideographs U+4E00 to U+9FA5. A match
            // means the decode produced Chinese text.
            Regex regex = new Regex("[\\u4e00-\\u9fa5]");
            if (encoding == null)
            {
                Encoding uTF = Encoding.UTF8;
                // The input is upper-cased before the trial decode. This does not change the
                // percent escapes, but it does turn any plain letters to upper case in this trial
                // result.
                string s = HttpUtility.UrlDecode(str.ToUpper(), uTF);
                // If the trial decode already gives CJK text, that upper-cased result is returned
                // as it is.
                if (!regex.IsMatch(s))
                {
                    // The re-encoded text is upper-cased and compared with the original input.
                    // Example: "ABC" decodes and re-encodes to "ABC", which equals the input, so
                    // UTF-8 is chosen. "abc" re-encodes to "ABC", which differs, so GB2312 is
                    // chosen, and the final decode returns "abc".
                    string a = HttpUtility.UrlEncode(s, uTF).ToUpper();
                    if (str == a)
                    {
                        encoding = Encoding.UTF8;
                    }
                    else
                    {
                        encoding = Encoding.GetEncoding("gb2312");
                    }
                }
                else
                {
                    return s;
                }
            }
            // Callers that pass an encoding skip the detection and decode the original, not
            // upper-cased, string.
            return HttpUtility.UrlDecode(str, encoding);
        }

        /// <summary>
        /// 解析关键字
        /// </summary>
        private PageRecord ParseVisitRecord(string text)
        {
            // A null or empty input gives null. Any other input gives a record that has only the
            // fields whose keys were found.
            PageRecord record = null;
            if (!string.IsNullOrEmpty(text))
            {
                record = new PageRecord();
                // The record is cut on every comma, and each piece is read as a "key":"value" pair
                // split on the quote-colon-quote sequence. A key is the part before that sequence,
                // with quotes removed.
                string[] strArray = text.Split(new char[] { ',' });
                for (int i = 0; i < strArray.Length; i++)
                {
                    if (strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[0].Replace("\"", "").Equals("url_baobei_id"))
                    {
                        record.tbgoodid = strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[1].Replace("\"", "");
                    }
                    if (strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[0].Replace("\"", "").Equals("ref_type"))
                    {
                        record.keysource = strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[1].Replace("\"", "");
                    }
                    if (strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[0].Replace("\"", "").Equals("title"))
                    {
                        record.pagetitle = strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[1].Replace("\"", "");
                    }
                    // The "ref" key is the referrer URL. It supplies the stored url, the search
                    // keyword from its q parameter and the sort code.
                    if (strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[0].Replace("\"", "").Equals("ref"))
                    {
                        record.url = strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[1].Replace("\"", "");
                        // Referrers that contain "sort" accept the keyword parameter only as "q="
                        // at the start of a part or as "?q=". Other referrers accept any part that
                        // contains "q=".
                        if (strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[1].IndexOf("sort") != -1)
                        {
                            string[] strArray2 = strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[1].Split(new char[] { '&' });
                            if (strArray2.Length > 0)
                            {
                                int j = 0;
                                // Example: a referrer ending "search?q=abc&sort=sale-desc" splits
                                // on '&' into "search?q=abc" and "sort=sale-desc". The first part
                                // contains "?q=", so j is 0 and the keyword text is "abc".
                                while ((j < strArray2.Length) && !(strArray2[j].StartsWith("q=", StringComparison.Ordinal) || strArray2[j].Contains("?q=")))
                                {
                                    j++;
                                }
                                if (j < strArray2.Length)
                                {
                                    // A keyword that already contains CJK characters is not
                                    // decoded and its source tag is not set here, which later
                                    // keeps the record out of the insert.
                                    if (!new Regex("[\\u4e00-\\u9fa5]").IsMatch(strArray2[j].Split(new char[] { '=' })[1]))
                                    {
                                        record.SetSourceTag(MyUrlDeCode(strArray2[j].Split(new char[] { '=' })[1], null));
                                        // When the auto-detected decode contains either of these
                                        // two characters, the keyword is decoded again with
                                        // Encoding.Default.
                                        if (record.GetSourceTag().Contains("ȹ"))
                                        {
                                            record.SetSourceTag(MyUrlDeCode(strArray2[j].Split(new char[] { '=' })[1], Encoding.Default));
                                        }
                                        if (record.GetSourceTag().Contains("Ⱥ"))
                                        {
                                            record.SetSourceTag(MyUrlDeCode(strArray2[j].Split(new char[] { '=' })[1], Encoding.Default));
                                        }
                                    }
                                    // The sort code is taken from the whole key/value piece and is
                                    // set whenever a q parameter was found.
                                    record.states = YingLuo.Common.ConvertHelper.GetInteger(this.GetSortCode(strArray[i]));
                                }
                            }
                        }
                        else
                        {
                            string[] strArray3 = strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[1].Split(new char[] { '&' });
                            if (strArray3.Length > 0)
                            {
                                int j = 0;
                                // This branch uses the looser "q=" match, so a parameter whose
                                // name only ends in q also matches.
                                while ((j < strArray3.Length) && !strArray3[j].Contains("q="))
                                {
                                    j++;
                                }
                                if (j < strArray3.Length)
                                {
                                    if (!new Regex("[\\u4e00-\\u9fa5]").IsMatch(strArray3[j].Split(new char[] { '=' })[1]))
                                    {
                                        record.SetSourceTag(MyUrlDeCode(strArray3[j].Split(new char[] { '=' })[1], null));
                                        if (record.GetSourceTag().Contains("ȹ"))
                                        {
                                            record.SetSourceTag(MyUrlDeCode(strArray3[j].Split(new char[] { '=' })[1], Encoding.Default));
                                        }
                                        if (record.GetSourceTag().Contains("Ⱥ"))
                                        {
                                            record.SetSourceTag(MyUrlDeCode(strArray3[j].Split(new char[] { '=' })[1], Encoding.Default));
                                        }
                                    }
                                    record.states = YingLuo.Common.ConvertHelper.GetInteger(this.GetSortCode(strArray[i]));
                                }
                            }
                        }
                    }
                    // log_time is parsed and written back as "yyyy-MM-dd HH:mm:ss", the format
                    // GetLastVisitTime and the insert rely on.
                    if (strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[0].Replace("\"", "").Equals("log_time"))
                    {
                        DateTime dateTime = YingLuo.Common.ConvertHelper.GetDateTime(strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[1].Replace("\"", ""));
                        record.curtime = dateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }
            }
            return record;
        }

        /// <summary>
        /// Maps a referrer to a numeric code kept as text. The first test that matches wins, so the
        /// host checks and the order of the sort checks matter.
        /// </summary>
        private string GetSortCode(string text)
        {
            // s.taobao.com search referrers get 1–7 by sort order or mall tab. Example:
            // "sort=sale-desc" gives "3". A search with none of the listed parameters counts as
            // the default sort, "1".
            if (text.IndexOf("s.taobao.com") != -1)
            {
                if (text.IndexOf("sort=default") != -1)
                {
                    return "1";
                }
                if (text.IndexOf("sort=renqi-desc") != -1)
                {
                    return "2";
                }
                if (text.IndexOf("sort=sale-desc") != -1)
                {
                    return "3";
                }
                if (text.IndexOf("sort=credit-desc") != -1)
                {
                    return "4";
                }
                if (text.IndexOf("sort=old_starts") != -1)
                {
                    return "5";
                }
                if (text.IndexOf("sort=price-asc") != -1)
                {
                    return "6";
                }
                if (text.IndexOf("tab=mall") != -1)
                {
                    return "7";
                }
                return "1";
            }
            // The tmall list host is checked before the taobao list host: tmall gives "9" and
            // taobao gives "8". Any other referrer gives "0".
            if (text.IndexOf("list.tmall.com") != -1)
            {
                return "9";
            }
            if (text.IndexOf("list.taobao.com") != -1)
            {
                return "8";
            }
            return "0";
        }

        /// <summary>
        /// Rows are cleared only when some exist, and the grid is then reloaded for the day picked
        /// in dateTimePicker2.
        /// </summary>
        private void DateQueryButton_Click(object sender, EventArgs e)
        {
            this.dgv_tbgoods.MasterGridViewTemplate.SortExpressions.Clear();
            if (!this.dgv_tbgoods.Rows.Count.Equals(0))
                this.dgv_tbgoods.Rows.Clear();
            LoadTbGoodsGrid();
        }

        /// <summary>
        /// Same row building as LoadTbGoodsSummary, but for the chosen date and without ordering by
        /// tbnum.
        /// </summary>
        private void LoadTbGoodsGrid()
        {
            DataTable dataTable = this.database.ExecuteDataTable("select * from v_tbgood_total where  remark3=@remark3", new SQLiteParameter[] { new SQLiteParameter("@remark3", this.dateTimePicker2.Value.ToShortDateString()) });
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // Rows whose cached image file is missing are skipped, and the row number keeps
                // the source index as in the summary loader.
                if (File.Exists(this.ImageFolder2 + Path.DirectorySeparatorChar + dataTable.Rows[i]["tbid"] + ".jpg"))
                {
                    GoodsItem item = new GoodsItem();
                    RadGridView grid = this.dgv_tbgoods;
                    int count = grid.RowCount;
                    grid.RowCount = count + 1;
                    int rowIndex = count;
                    item.tbid = dataTable.Rows[i]["tbid"].ToString();
                    this.dgv_tbgoods.Rows[rowIndex].Cells[0].Value = i + 1;
                    this.dgv_tbgoods.Rows[rowIndex].Height = 70;
                    Image image = Image.FromFile(this.ImageFolder2 + Path.DirectorySeparatorChar + item.tbid + ".jpg");
                    this.dgv_tbgoods.Rows[rowIndex].Cells[1].Value = image;
                    this.dgv_tbgoods.Rows[rowIndex].Cells[2].Value = dataTable.Rows[i]["tbnum"].ToString();
                    item.num = YingLuo.Common.ConvertHelper.GetInteger(dataTable.Rows[i]["tbnum"].ToString());
                    item.title = dataTable.Rows[i]["pagetitle"].ToString();
                    this.dgv_tbgoods.Rows[rowIndex].Tag = item;
                }
            }
        }

        /// <summary>
        /// Same digit filter and positive-number check as txttime_KeyPress, applied to radTextBox4.
        /// </summary>
        private void radTextBox4_KeyPress(object sender, KeyPressEventArgs e)
        {
            int ch = e.KeyChar;
            if (((ch < 0x30) || (ch > 0x39)) && (ch != 8))
            {
                e.Handled = true;
            }
            // As in txttime_KeyPress, this reads the Text from before the current key, so a first
            // keystroke into an empty box shows the message and clears the box.
            if (YingLuo.Common.ConvertHelper.GetInteger(this.radTextBox4.Text) <= 0)
            {
                MessageBox.Show("输入的时间间隔错误，请输入正整数！", "提醒！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.radTextBox4.Text = "";
            }
        }

    }
}
