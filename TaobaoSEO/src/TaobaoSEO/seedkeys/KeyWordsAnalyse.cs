/*
 * Provides a WinForms user control that pulls recent visit records over HTTP, stores the ones
 * carrying a search keyword in a local SQLite database and shows keyword statistics per item. A
 * sync runs on a background thread, started either by the first button or by the one-second timer
 * once the minute interval typed into the text box has passed. The sync parses each record,
 * batch-inserts the rows newer than the latest stored time, then marshals back to the UI thread to
 * restart the timer and reload today's item grid. Clicking an item row sets the shared visit count
 * and groups that item's stored rows by keyword and ranking code into the totals grid, ending with
 * a grand-total row. Pausing works through a ManualResetEvent that the sync loop waits on, and
 * item pictures are read from tbid.jpg files in the per-user image folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using TaobaoSEO;
using TaobaoSEO.business;
using userLib;
using YingLuo.Common;
using UserClassLibrary;
using HtmlAgilityPack;
using System.Data.SQLite;
using Records;
using System.Threading;
using System.Collections;
using WebAgent;
using System.Web;

namespace TaobaoSEO.seedkeys
{
    
    public class KeyWordsAnalyse : UserControl
    {
        public KeyWordsAnalyse()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Empty handler; it is not attached to any event in InitializeComponent.
        /// </summary>
        private void backburnt_Click(object sender, EventArgs e)
        {
        }

        //不跨线程，同步获取数据
        private void bindData()
        {
            // remark3 holds the short date that AnalyseData writes with each row, so this query
            // returns only items synced today. The match depends on both sides formatting the date
            // with ToShortDateString under the same culture.
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@remark3", DateTime.Now.ToShortDateString()) };
            // Rows are appended after any rows already in the grid, so callers clear dgv_tbgoods
            // before a reload; radButton1_Click and timer_Tick do this before starting a sync.
            DataTable dt = this.dbHelper.ExecuteDataTable("select * from v_tbgood_total_info where remark3=@remark3 order by tbnum  ", parameters);
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    GoodsItem goods = new GoodsItem();
                    // imageUrl is overwritten on each row, so after the loop it holds the last
                    // row's picture address.
                    this.imageUrl = dt.Rows[i]["imgurl"].ToString();
                    global::Telerik.WinControls.UI.RadGridView dv = this.dgv_tbgoods;
                    int rowcontent = dv.RowCount;
                    // Growing RowCount by one creates the new row, and rowcontent, read
                    // beforehand, is its index.
                    dv.RowCount = (dv.RowCount + 1);
                    goods.SetImageUrl(this.imageUrl);
                    goods.tbid = dt.Rows[i]["tbid"].ToString();
                    this.dgv_tbgoods.Rows[rowcontent].Cells[0].Value = i + 1;
                    this.dgv_tbgoods.Rows[rowcontent].Height = 70;
                    // The picture comes only from the local file that DownloadImage saves; an item
                    // without a saved file shows an empty image cell.
                    Image image1 = File.Exists(this.imageFolder + @"\" + goods.tbid + ".jpg") ? Image.FromFile(this.imageFolder + @"\" + goods.tbid + ".jpg") : null;
                    this.dgv_tbgoods.Rows[rowcontent].Cells[1].Value = image1;
                    this.dgv_tbgoods.Rows[rowcontent].Cells[2].Value = dt.Rows[i]["tbnum"].ToString();
                    goods.num = ConvertHelper.GetInteger(dt.Rows[i]["tbnum"].ToString());
                    goods.title = dt.Rows[i]["title"].ToString();
                    // The GoodsItem kept in Tag is what dgv_tbgoods_CellClick reads back to get
                    // the item id and title.
                    this.dgv_tbgoods.Rows[rowcontent].Tag = goods;
                }
            }
        }

        /// <summary>
        /// These helpers touch controls and are reached from the sync thread only through Invoke
        /// with the delegates declared at the end of the class.
        /// </summary>
        private void SetProgress(bool visible, int maximum)
        {
            this.progressBar1.Visible = visible;
            this.progressBar1.Maximum = maximum;
        }

        private void SetProgressValue(int value)
        {
            this.progressBar1.Value = value;
        }

        /// <summary>
        /// A flag of 1 starts the countdown timer and any other value stops it; AnalyseData passes
        /// 0 at the start of a sync and 1 at the end.
        /// </summary>
        private void ToggleTimer(int flag)
        {
            if (flag.Equals(1))
                this.timer.Start();
            else
                this.timer.Stop();
        }

        //http 访问获取数据
        private void AnalyseData()
        {
            // The folder is created up front because bindData, run at the end of this method,
            // probes it for picture files.
            if (!Directory.Exists(this.imageFolder))
                Directory.CreateDirectory(this.imageFolder);
            // Records logged at or before this time were stored by an earlier sync and are skipped
            // below, so repeated syncs do not insert duplicates.
            DateTime last_curtime = this.GetCurTime();
            string insert_sql = "insert into t_tbkeysvisit (keysource,pagetitle,keysword,tbgoodid,url,states,curtime,remark1,remark2,remark3) values(@keysource,@pagetitle,@keysword,@tbgoodid,@url,@states,@curtime,@remark1,@remark2,@remark3)";
            List<List<string>> list2 = new List<List<string>>();
            // The column names must stay in the same order as the values pushed into list_col,
            // because InsertMore pairs them by position.
            string[] col = new string[] {"keysource", "pagetitle", "keysword", "tbgoodid", "url", "states", "curtime", "remark1", "remark2", "remark3" };
            List<string> list_col = null;

            string url = "http://api.linezing.com/=/view/recent/~/~?p4p=0&limit=9999&offset=0&_s=" + UserSession.SearchSessionKey + "&_c=OR.C%5B11%5D";
            string re_body = UserSession.GetHtml(url);
            // The response is split on the "},{" boundaries between objects, giving one string per
            // record. A response without that boundary produces a single element and the length
            // check below skips the whole parse.
            string[] arr = re_body.Split(new string[] { "},{" }, StringSplitOptions.None);
            if (arr.Length > 1)
            {
                try
                {
                    if (arr != null && arr.Length > 0)
                    {
                        // This method runs on a background thread, so every UI change goes through
                        // Invoke. The timer is stopped so the countdown cannot start a second sync
                        // while this one is running.
                        this.Invoke(new SetProgressCallback(this.SetProgress), new object[] { true, arr.Length });
                        this.Invoke(new TimerToggleCallback(this.ToggleTimer), new object[] { 0 });
                        for (int i = 0; i < arr.Length; i++)
                        {
                            list_col = new List<string>();
                            if (arr[i].IndexOf("is_baobei") != -1)
                            {
                                // When the pause button has reset pauseEvent, the thread blocks
                                // here until it is set again.
                                this.pauseEvent.WaitOne();
                                // A record is skipped only when it contains both marker strings; a
                                // record with either one alone is still parsed.
                                if ((arr[i].IndexOf("本店首页") == -1) || (arr[i].IndexOf("淘宝搜索") == -1))
                                {
                                    PageRecord pageRecord = this.ParseRecord(arr[i]);
                                    if ((pageRecord.GetSourceTag() != null) && !pageRecord.GetSourceTag().Equals(""))
                                    {
                                        if (pageRecord != null)
                                        {
                                            // Example: if the newest stored row is at 10:05:00, a
                                            // record logged at 10:04:59 or 10:05:00 is skipped and
                                            // one at 10:05:01 is kept.
                                            bool flag = ConvertHelper.GetDateTime(pageRecord.curtime) <= last_curtime;
                                            if (flag)
                                            {
                                                continue;
                                            }
                                            list_col.Add(pageRecord.keysource);
                                            list_col.Add(pageRecord.pagetitle);
                                            // The keyword is stored with quotes removed and
                                            // trailing whitespace trimmed.
                                            list_col.Add(pageRecord.GetSourceTag().Replace("\"", "").TrimEnd());
                                            // Progress tracks the position in arr, so it advances
                                            // only on records that reach this point.
                                            this.Invoke(new SetProgressValueCallback(this.SetProgressValue), new object[] { i });
                                            list_col.Add(pageRecord.tbgoodid);
                                            list_col.Add(pageRecord.url);
                                            list_col.Add(pageRecord.states.ToString());
                                            list_col.Add(pageRecord.curtime.ToString());
                                            // The last two values are remark2, the insert time,
                                            // and remark3, today's short date, which bindData
                                            // filters on.
                                            list_col.Add(pageRecord.remark1.ToString());
                                            list_col.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                            list_col.Add(System.DateTime.Now.ToShortDateString());
                                        }
                                        list2.Add(list_col);
                                    }
                                }
                            }
                        }
                        // All collected rows are written in one call after the loop; an exception
                        // anywhere in the loop skips this insert and flow continues to the UI
                        // reset below.
                        this.dbHelper.InsertMore(insert_sql, list2, col);
                    }
                }
                catch (Exception)
                {
                }
            }
            // Resetting elapsedSeconds before restarting the timer makes the next countdown run a
            // full interval from the end of this sync.
            this.elapsedSeconds = 0;
            this.Invoke(new TimerToggleCallback(this.ToggleTimer), new object[] { 1 });
            this.Invoke(new SetProgressCallback(this.SetProgress), new object[] { false, 0 });
            // The button text is set back to its start state so the next click starts a new sync
            // instead of toggling pause.
            this.Invoke(new LoadGridCallback(this.bindData));
            this.Invoke(new SetButtonAndLabelCallback(this.SetButtonAndLabel), new object[] { this.radButton1, null, "同步数据", null });
        }

        private DateTime GetCurTime()
        {
            DateTime date;
            date = new DateTime();
            try
            {
                // Rows are ordered by curtime descending so the first row holds the newest time.
                // ParseRecord writes curtime as yyyy-MM-dd HH:mm:ss, whose text order matches time
                // order.
                DataTable table = this.dbHelper.ExecuteDataTable("Select * From MAIN.[t_tbkeysvisit] order by curtime desc", null);
                if ((table != null) && (table.Rows.Count > 0))
                {
                    return ConvertHelper.GetDateTime(table.Rows[0]["curtime"]);
                }
                // With an empty table, or when the query throws, midnight of today is used, so
                // only records logged today are taken.
                date = ConvertHelper.GetDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
            }
            catch 
            {
                date = ConvertHelper.GetDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
            }
            return date;
        }

        /// <summary>
        /// Either control may be null, and its text is then left unchanged.
        /// </summary>
        private void SetButtonAndLabel(global::Telerik.WinControls.UI.RadButton button, Label label, string buttonText, string labelText)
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
        /// With a null encoding the charset is guessed by a round trip: the input is decoded as
        /// UTF-8 and encoded again, and if the result equals the input, UTF-8 is used; otherwise
        /// gb2312. Both sides are upper-cased because HttpUtility.UrlEncode writes lowercase hex
        /// digits. Example: bytes that are not valid UTF-8 decode to the replacement character,
        /// which re-encodes as %EF%BF%BD, so the comparison fails and gb2312 is chosen.
        /// </summary>
        public static string MyUrlDeCode(string str, Encoding encoding)
        {
            if (encoding == null)
            {
                Encoding utf8 = Encoding.UTF8;
                string s = HttpUtility.UrlDecode(str.ToUpper(), utf8);
                string str3 = HttpUtility.UrlEncode(s, utf8).ToUpper();
                if (str.ToUpper() == str3)
                {
                    encoding = System.Text.Encoding.UTF8;
                }
                else
                {
                    encoding = System.Text.Encoding.GetEncoding("gb2312");
                }
            }
            return HttpUtility.UrlDecode(str, encoding);
        }

        /// <summary>
        /// Parses one record by splitting it on commas and each piece at the ":" separator between
        /// quoted key and value; key and value have their quotes removed. url_baobei_id becomes the
        /// item id, ref_type the source, title the page title, ref the address plus the keyword and
        /// ranking code, and log_time the visit time. A null or empty input returns null.
        /// </summary>
        private PageRecord ParseRecord(string record)
        {
            PageRecord pageRecord = null;
            if (!string.IsNullOrEmpty(record))
            {
                pageRecord = new PageRecord();
                string str = record;
                char[] separator = new char[] { ',' };
                string[] strArray = str.Split(separator);
                for (int i = 0; i < strArray.Length; i++)
                {
                    if (strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[0].Replace("\"", "").Equals("url_baobei_id"))
                    {
                        pageRecord.tbgoodid = strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[1].Replace("\"", "");
                    }
                    if (strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[0].Replace("\"", "").Equals("ref_type"))
                    {
                        pageRecord.keysource = strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[1].Replace("\"", "");
                    }
                    if (strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[0].Replace("\"", "").Equals("title"))
                    {
                        pageRecord.pagetitle = strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[1].Replace("\"", "");
                    }
                    if (strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[0].Replace("\"", "").Equals("ref"))
                    {
                        pageRecord.url = strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[1].Replace("\"", "");
                        if (!(strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[1].IndexOf("sort") == -1))
                        {
                            // The address is cut on '&' so each query parameter can be tested on
                            // its own; the keyword is the text after the first '=', so "q=a=b"
                            // yields "a".
                            string[] strArray2 = strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[1].Split(new char[] { '&' });
                            if (strArray2.Length > 0)
                            {
                                for (int j = 0; j < strArray2.Length; j++)
                                {
                                    // Only a parameter that starts with "q=", or that follows the
                                    // "?" of the path, is taken here, while the branch without a
                                    // sort uses Contains, which also matches keys ending in "q"
                                    // such as "xq=".
                                    if (strArray2[j].StartsWith("q=") || strArray2[j].Contains("?q="))
                                    {
                                        pageRecord.SetSourceTag(MyUrlDeCode(strArray2[j].Split(new char[] { '=' })[1], null));
                                        // When the guessed decoding leaves either of these two
                                        // characters in the tag, the parameter is decoded again
                                        // with Encoding.Default.
                                        if (pageRecord.GetSourceTag().Contains("ȹ"))
                                        {
                                            pageRecord.SetSourceTag(MyUrlDeCode(strArray2[j].Split(new char[] { '=' })[1], System.Text.Encoding.Default));
                                        }
                                        if (pageRecord.GetSourceTag().Contains("Ⱥ"))
                                        {
                                            pageRecord.SetSourceTag(MyUrlDeCode(strArray2[j].Split(new char[] { '=' })[1], System.Text.Encoding.Default));
                                        }
                                        // The ranking code comes from the whole ref piece, so
                                        // "...&sort=sale-desc" gives "3", stored as 3. An
                                        // unrecognised sort value gives 0, and LoadKeywordStats
                                        // leaves rows with state 0 out.
                                        pageRecord.states = ConvertHelper.GetInteger(GetSortType(strArray[i]));
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            string[] strArray3 = strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[1].Split(new char[] { '&' });
                            if (strArray3.Length > 0)
                            {
                                for (int k = 0; k < strArray3.Length; k++)
                                {
                                    if (strArray3[k].Contains("q="))
                                    {
                                        pageRecord.SetSourceTag(MyUrlDeCode(strArray3[k].Split(new char[] { '=' })[1], null));
                                        if (pageRecord.GetSourceTag().Contains("ȹ"))
                                        {
                                            pageRecord.SetSourceTag(MyUrlDeCode(strArray3[k].Split(new char[] { '=' })[1], System.Text.Encoding.Default));
                                        }
                                        if (pageRecord.GetSourceTag().Contains("Ⱥ"))
                                        {
                                            pageRecord.SetSourceTag(MyUrlDeCode(strArray3[k].Split(new char[] { '=' })[1], System.Text.Encoding.Default));
                                        }
                                        // An address without a sort parameter is counted under
                                        // code 1, the same as the default ranking.
                                        pageRecord.states = 1;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[0].Replace("\"", "").Equals("log_time"))
                    {
                        DateTime curtime_new = ConvertHelper.GetDateTime(strArray[i].Split(new string[] { "\":\"" }, StringSplitOptions.None)[1].Replace("\"", ""));
                        // The time is rewritten as yyyy-MM-dd HH:mm:ss so that it compares
                        // consistently with GetCurTime's value and sorts correctly when stored.
                        pageRecord.curtime = curtime_new.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }
            }
            return pageRecord;
        }

        //排序  1综合 2人气 3销量 4信誉 5最新 6价格
        private string GetSortType(string url)
        {
            // The checks run in order and the first match wins; "sort=price-asc" gives "6", while
            // any sort value not listed, such as a descending price, gives "0".
            string str = "";
            if (!(url.IndexOf("sort=default") == -1)) str = "1";                               //综合排序
            else if (!(url.IndexOf("sort=renqi-desc") == -1)) str = "2";         //人气排序
            else if (!(url.IndexOf("sort=sale-desc") == -1)) str = "3";          //销量排序
            else if (!(url.IndexOf("sort=credit-desc") == -1)) str = "4";        //信誉排序
            else if (!(url.IndexOf("sort=old_starts") == -1)) str = "5";         //最新排序
            else if (!(url.IndexOf("sort=price-asc") == -1)) str = "6";        //价格排序
            else str = "0";
            return str;
        }

        /// <summary>
        /// Adds a UserTB row named after UserSession.DataFolder when none exists. It goes through
        /// SQLiteHelper and UserSession.DbConnectionString, not the dbHelper database used
        /// elsewhere in this class.
        /// </summary>
        private void EnsureUser()
        {
            string str = "Select *From UserTB Where UserName=@UserName";
            List<SQLiteParameter> selectParameters = new List<SQLiteParameter>();
            selectParameters.Add(new SQLiteParameter("@UserName", UserSession.DataFolder));
            DataTable list = SQLiteHelper.GetList(str, selectParameters, UserSession.DbConnectionString);
            if (list.Rows.Count == 0)
            {
                string str2 = "Insert Into UserTB  (UserName) Values (@UserName)";
                List<SQLiteParameter> insertParameters = new List<SQLiteParameter>();
                insertParameters.Add(new SQLiteParameter("@UserName", UserSession.DataFolder));
                SQLiteHelper.ExecuteNonQuery(str2, insertParameters, UserSession.DbConnectionString);
            }
        }

        private void DownloadImage(string url, string goodsId)
        {
            // num counts retries: the first fetch plus at most three more, so GetImageSteram is
            // called up to four times before giving up.
            int num = 0;
            try
            {
                string str = this.imageFolder + @"\" + goodsId + ".jpg";
                Image imageSteram = GetImageSteram(url);
                while (imageSteram == null)
                {
                    imageSteram = GetImageSteram(url);
                    num++;
                    if (num == 3)
                    {
                        break;
                    }
                }
                if (!Directory.Exists(this.imageFolder))
                {
                    Directory.CreateDirectory(this.imageFolder);
                }
                if (imageSteram != null)
                {
                    // The file name goodsId.jpg in imageFolder is the path bindData and LoadByDate
                    // look for. If every attempt returns null, no file is written and the grid
                    // shows no picture.
                    imageSteram.Save(str, ImageFormat.Jpeg);
                }
            }
            catch
            {
            }
        }

        public static Image GetImageSteram(string Url)
        {
            Image image = null;
            // DefaultConnectionLimit is process-wide, so this call raises the per-host connection
            // cap for all later HTTP requests, not only this one.
            ServicePointManager.DefaultConnectionLimit = 512;

            if (!string.IsNullOrEmpty(Url))
            {
                try
                {
                    HttpWebAgent agent = new HttpWebAgent();
                    agent.Url = Url;
                    byte[] buffer = null;
                    try
                    {
                        // A failed transfer leaves buffer null, and the method returns null.
                        buffer = agent.UploadData();
                    }
                    catch
                    {
                    }
                    if (buffer != null)
                    {
                        // The stream is left open because Image.FromStream needs it for the
                        // image's lifetime.
                        MemoryStream stream = new MemoryStream(buffer);
                        image = Image.FromStream(stream);
                    }
                }
                catch
                {
                }
            }
            return image;
        }

        private void dgv_tbgoods_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void ProcessKeyword(string keyword)
        {
        }

        /// <summary>
        /// Appends one keyword row to the totals grid; the share column is the row's total divided
        /// by GetTotal, e.g. 3 visits of a keyword against an item visit count of 120 shows 2.50%.
        /// </summary>
        private void AddTotalRow(KeywordStat stat)
        {

            global::Telerik.WinControls.UI.RadGridView dv = this.dgv_total;
            int rowcontent = dv.RowCount;
            dv.RowCount = (dv.RowCount + 1);
            this.dgv_total.Rows[rowcontent].Cells[0].Value = rowcontent + 1;
            this.dgv_total.Rows[rowcontent].Cells[1].Value = MyUrlDeCode(stat.GetKeyword(), System.Text.Encoding.Default);
            this.dgv_total.Rows[rowcontent].Cells[2].Value = stat.GetStatus1Count();
            this.dgv_total.Rows[rowcontent].Cells[3].Value = stat.GetStatus2Count();
            this.dgv_total.Rows[rowcontent].Cells[4].Value = stat.GetStatus3Count();
            this.dgv_total.Rows[rowcontent].Cells[5].Value = stat.GetStatus4Count();
            this.dgv_total.Rows[rowcontent].Cells[6].Value = stat.GetStatus5Count();
            this.dgv_total.Rows[rowcontent].Cells[7].Value = stat.GetStatus6Count();
            // Cell 8 is the sum of the six ranking counts; cells 2 to 7 follow the ranking codes 1
            // to 6, matching the column order in InitializeComponent.
            this.dgv_total.Rows[rowcontent].Cells[8].Value = stat.GetStatus1Count() + stat.GetStatus2Count() + stat.GetStatus3Count() + stat.GetStatus4Count() + stat.GetStatus5Count() + stat.GetStatus6Count();
            int svalue = stat.GetStatus1Count() + stat.GetStatus2Count() + stat.GetStatus3Count() + stat.GetStatus4Count() + stat.GetStatus5Count() + stat.GetStatus6Count();
            // A GetTotal of zero gives a division by zero in double arithmetic, so the share
            // becomes NaN or infinity rather than throwing, before it is passed to GetDecimal.
            double show_num = (double)svalue / (double)(stat.GetTotal() );
            // A fresh NumberFormatInfo has invariant symbols, so the "P" format multiplies by 100
            // and appends "%" regardless of the current culture.
            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.PercentDecimalDigits = 2;//显示百分比小数位数
            this.dgv_total.Rows[rowcontent].Cells[9].Value = ConvertHelper.GetDecimal(show_num).ToString("P",nfi);//显示百分比  
        }

        //不跨线程获取数据
        private void LoadKeywordStats(string tbgoodid)
        {
            // Reads the clicked item's stored rows whose source is '淘宝搜索' and whose ranking code
            // is non-zero, sorted by keyword, and turns them into one grid row per keyword plus a
            // final total row.
            dgv_total.Rows.Clear();
            List<List<string>> arr = new List<List<string>>();
            List<string> item = null;
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@tbgoodid", tbgoodid) };
            DataTable table = this.dbHelper.ExecuteDataTable("Select keysword,tbgoodid,states From t_tbkeysvisit where tbgoodid=@tbgoodid   and keysource='淘宝搜索'  and states<>0   order by keysword", parameters);
            if (table != null && table.Rows.Count > 0)
            {
                item = new List<string>();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    KeywordStat showinfo = new KeywordStat();
                    // Each keyword's share is measured against visitCount, the item's visit number
                    // that the click handler stored before calling this method.
                    showinfo.SetTotal(visitCount);
                    showinfo.SetKeyword(table.Rows[i]["keysword"].ToString());
                    switch (ConvertHelper.GetInteger(table.Rows[i]["states"]))
                    {
                        case 1: showinfo.SetStatus1Count(1); comprehensiveCount++; break;
                        case 2: showinfo.SetStatus2Count(1); popularityCount++; break;
                        case 3: showinfo.SetStatus3Count(1); salesCount++; break;
                        case 4: showinfo.SetStatus4Count(1); creditCount++; break;
                        case 5: showinfo.SetStatus5Count(1); newestCount++; break;
                        case 6: showinfo.SetStatus6Count(1); priceCount++; break;
                        default: showinfo.SetStatus1Count(1); comprehensiveCount++; break;
                    }
                    // Removing the row and stepping i back means the next pass starts again at
                    // index 0. Example: rows a(1), a(3), b(2) give keyword a with one count in
                    // column 1 and one in column 3 after the merge, leaving only b for the next
                    // pass.
                    table.Rows.RemoveAt(i);
                    i--;
                    // MergeSameKeyword folds every other row with the same keyword into showinfo
                    // and removes those rows, so each keyword produces a single grid row.
                    ArrayList arrList = this.MergeSameKeyword(showinfo, table);
                    if ((arrList != null) && (arrList.Count > 0))
                    {
                        showinfo = (KeywordStat)arrList[0];
                        table = (DataTable)arrList[1];
                    }
                    // This method runs on the UI thread from the click handler, so Invoke calls
                    // AddTotalRow directly.
                    this.Invoke(new ShowTotalRowCallback(this.AddTotalRow), new object[] { showinfo });
                    item.Add(showinfo.GetKeyword());
                    item.Add(tbgoodid);
                    // Values are added in the order of SaveAnalyse's column array, so the sales
                    // count (code 3) comes before popularity (code 2).
                    item.Add(showinfo.GetStatus1Count().ToString());
                    item.Add(showinfo.GetStatus3Count().ToString());
                    item.Add(showinfo.GetStatus2Count().ToString());
                    item.Add(showinfo.GetStatus4Count().ToString());
                    item.Add(showinfo.GetStatus5Count().ToString());
                    item.Add(showinfo.GetStatus6Count().ToString());
                    item.Add(System.DateTime.Now.ToLongDateString());
                    item.Add("");
                    arr.Add(item);
                }
                KeywordStat showchinfo = new KeywordStat();
                showchinfo.SetKeyword("总计");
                showchinfo.SetStatus1Count(comprehensiveCount);
                showchinfo.SetStatus2Count(popularityCount);
                showchinfo.SetStatus4Count(creditCount);
                showchinfo.SetStatus5Count(newestCount);
                showchinfo.SetStatus3Count(salesCount);
                showchinfo.SetStatus6Count(priceCount);
                // The total row is measured against the sum of its own counts, so its share is
                // 100.00% whenever any row was counted.
                showchinfo.SetTotal(comprehensiveCount + popularityCount + creditCount + newestCount + salesCount + priceCount);
                this.Invoke(new ShowTotalRowCallback(this.AddTotalRow), new object[] { showchinfo });
                // The counters are instance fields shared with MergeSameKeyword, so they are reset
                // here to keep the next item's totals from including this one.
                comprehensiveCount = 0;
                popularityCount = 0;
                salesCount = 0;
                creditCount = 0;
                newestCount = 0;
                priceCount = 0;
            }
        }

        /// <summary>
        /// Writes rows to t_analyse in one batch; each inner list must hold values in the order of
        /// col.
        /// </summary>
        private void SaveAnalyse(List<List<string>> arr)
        {
            string insert_sql = "insert into t_analyse (keyswords,kitemid,kzongh,kxiaol,krenq,kxiny,kzuix,kjiag,curtime,remark1) values(@keyswords,@kitemid,@kzongh,@kxiaol,@krenq,@kxiny,@kzuix,@kjiag,@curtime,@remark1)";
            string[] col = new string[] { "keyswords", "kitemid","kzongh", "kxiaol", "krenq", "kxiny", "kzuix", "kjiag","curtime", "remark1" };
            this.dbHelper.InsertMore(insert_sql, arr, col);
        }

        /// <summary>
        /// Adds the counts of every row whose keyword equals stat's keyword to stat and to the
        /// running totals, removing those rows from table. stat and table are changed in place; the
        /// returned list holds them as [stat, table], or is empty when table is null or has no rows
        /// left, in which case the caller keeps its own references.
        /// </summary>
        private ArrayList MergeSameKeyword(KeywordStat stat, DataTable table)
        {
            ArrayList list = new ArrayList();
            KeywordStat current = stat;
            if ((table != null) && (table.Rows.Count > 0))
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    if (stat.GetKeyword().Equals(table.Rows[i]["keysword"].ToString()))
                    {
                        switch (ConvertHelper.GetInteger(table.Rows[i]["states"]))
                        {
                            case 1: current.SetStatus1Count(current.GetStatus1Count() + 1);  comprehensiveCount++; break;
                            case 2: current.SetStatus2Count(current.GetStatus2Count() + 1); popularityCount++; break;
                            case 3: current.SetStatus3Count(current.GetStatus3Count() + 1); salesCount++; break;
                            case 4: current.SetStatus4Count(current.GetStatus4Count() + 1); creditCount++; break;
                            case 5: current.SetStatus5Count(current.GetStatus5Count() + 1); newestCount++; break;
                            case 6: current.SetStatus6Count(current.GetStatus6Count() + 1); priceCount++; break;
                            default: current.SetStatus1Count(current.GetStatus1Count() + 1);  comprehensiveCount++; break;
                        }
                        // Stepping i back after RemoveAt keeps the row that moved into position i
                        // from being skipped.
                        table.Rows.RemoveAt(i);
                        i--;
                    }
                }
                list.Add(stat);
                list.Add(table);
            }
            return list;
        }

        /// <summary>
        /// Returns the entries of items whose Value equals value, an empty list when none match,
        /// and null when items is empty.
        /// </summary>
        private ArrayList FindItems(string value)
        {
            ArrayList list = null;
            if (this.items.Count > 0)
            {
                list = new ArrayList();
                foreach (Item item in this.items)
                {
                    if (item.Value.Equals(value))
                    {
                        list.Add(item);
                    }
                }
            }
            return list;
        }

        private void button_Click(object sender, EventArgs e)
        {
        }

        private void Client_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            if ((e.Error == null) && !e.Cancelled)
            {
                // UserState carries the row index given to DownloadDataAsync, and the downloaded
                // bytes are placed in the picture cell.
                this.dgv_tbgoods.Rows[(int)e.UserState].Cells[1].Value = e.Result;
            }
        }

        private void Grid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            using (WebClient client = new WebClient())
            {
                client.DownloadDataCompleted += new DownloadDataCompletedEventHandler(this.Client_DownloadDataCompleted);
                // imageUrl is used as a format string whose placeholder receives the new row's
                // index.
                client.DownloadDataAsync(new Uri(string.Format(this.imageUrl, e.RowIndex)), (int)e.RowIndex);
            }
        }

        /// <summary>
        /// Header clicks come with a negative index and are ignored.
        /// </summary>
        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.RowIndex >= 0) && (e.ColumnIndex >= 0))
            {
                GoodsItem goods = (GoodsItem)this.dgv_tbgoods.Rows[e.RowIndex].Tag;
                lbtitle.Text = "当前宝贝标题：" + goods.title;
                // visitCount must be set before LoadKeywordStats, which uses it as the base for
                // every keyword's share.
                visitCount = ConvertHelper.GetInteger(this.dgv_tbgoods.Rows[e.RowIndex].Cells[2].Value);
                this.dgv_total.Rows.Clear();
                this.LoadKeywordStats(goods.tbid);
            }
        }

        private int FirstSetting
        {
            get { return this.firstSetting; }
            set { this.firstSetting = value; }
        }

        private int SecondSetting
        {
            get { return this.secondSetting; }
            set { this.secondSetting = value; }
        }

        private void dgv_total_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dgv_total_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// The button cycles through three texts: "同步数据" starts a sync thread, "暂停" resets
        /// pauseEvent so the loop in AnalyseData blocks, and "继续" sets it again. AnalyseData
        /// restores "同步数据" when the sync ends.
        /// </summary>
        private void radButton1_Click(object sender, EventArgs e)
        {
            if (this.radButton1.Text.Equals("同步数据"))
            {
                this.radButton1.Text = "暂停";
                this.items.Clear();
                this.dgv_tbgoods.Rows.Clear();
                Thread thread = new Thread(new ThreadStart(this.AnalyseData));
                // As a background thread it does not keep the process alive when the application
                // exits.
                thread.IsBackground = true;
                thread.Start();
            }
            else if (this.radButton1.Text.Equals("暂停"))
            {
                this.radButton1.Text = "继续";
                this.pauseEvent.Reset();
            }
            else
            {
                this.radButton1.Text = "暂停";
                this.pauseEvent.Set();
            }
        }

        /// <summary>
        /// This is the handler wired to dgv_tbgoods in InitializeComponent; it loads the keyword
        /// totals for the clicked item.
        /// </summary>
        private void dgv_tbgoods_CellClick(object sender, global::Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            if ((e.RowIndex >= 0) && (e.ColumnIndex >= 0))
            {
                GoodsItem goods = (GoodsItem)this.dgv_tbgoods.Rows[e.RowIndex].Tag;
                lbtitle.Text = "当前宝贝标题：" + goods.title;
                visitCount = ConvertHelper.GetInteger(this.dgv_tbgoods.Rows[e.RowIndex].Cells[2].Value);
                this.dgv_total.Rows.Clear();
                this.LoadKeywordStats(goods.tbid);
            }
        }

        private void ProcessTitle(string title)
        {
        }

        /// <summary>
        /// Marking the event handled drops any key other than a digit or backspace.
        /// </summary>
        private void txttime_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            if ((keyChar < '0') || (keyChar > '9'))
            {
                if (keyChar != '\b')
                {
                    e.Handled = true;
                }
            }
            // A value that is zero or less shows a warning and clears the box.
            if (ConvertHelper.GetInteger(this.txttime.Text) <= 0)
            {
                MessageBox.Show("输入的时间间隔错误，请输入正整数！", "提醒！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txttime.Text = "";
            }
        }

        /// <summary>
        /// Runs once per second (Interval 1000), so elapsedSeconds counts seconds since the last
        /// sync ended. Example: with the default 30 and elapsedSeconds 75, 1800 - 75 = 1725 seconds
        /// remain, shown as 28 minutes and 45 seconds.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (ConvertHelper.GetInteger(this.txttime.Text) <= 0)
                return;
            this.elapsedSeconds++;
            this.lb_next.Text = "温馨提示：距下次统计时间还有" + ((((ConvertHelper.GetInteger(this.txttime.Text) * 60) - this.elapsedSeconds) / 60)).ToString() + "分" + ((((ConvertHelper.GetInteger(this.txttime.Text) * 60) - this.elapsedSeconds) % 60)).ToString() +"秒,上次统计时间："+ time.ToString("yyyy-MM-dd: HH:mm:ss");
            // A sync starts each time the elapsed seconds reach a multiple of the interval; an
            // interval of 0 or less returns before this point.
            if ((this.elapsedSeconds % (ConvertHelper.GetInteger(this.txttime.Text) * 60)) == 0)
            {
                this.radButton1.Text = "暂停";
                // time is the start time of the most recent timed sync, shown in the countdown
                // text.
                time = DateTime.Now;
                this.items.Clear();
                this.dgv_tbgoods.Rows.Clear();
                Thread thread = new Thread(new ThreadStart(this.AnalyseData));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private void radButton2_Click(object sender, EventArgs e)
        {
            this.dgv_tbgoods.Rows.Clear();
            // Reloads the item grid for the date picked in dateTimePicker1; unlike bindData, the
            // query has no ordering.
            this.LoadByDate();
        }

        private void LoadByDate()
        {
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@remark3", dateTimePicker1.Value.ToShortDateString()) };
            DataTable table = this.dbHelper.ExecuteDataTable("select * from v_tbgood_total_info where remark3=@remark3", parameters);
            for (int i = 0; i < table.Rows.Count; i++)
            {
                GoodsItem goods = new GoodsItem();
                this.imageUrl = table.Rows[i]["imgurl"].ToString();
                global::Telerik.WinControls.UI.RadGridView dv = this.dgv_tbgoods;
                int rowcontent = dv.RowCount;
                dv.RowCount = (dv.RowCount + 1);
                goods.SetImageUrl(this.imageUrl);
                goods.tbid = table.Rows[i]["tbid"].ToString();
                this.dgv_tbgoods.Rows[rowcontent].Cells[0].Value = i + 1;
                this.dgv_tbgoods.Rows[rowcontent].Height = 70;
                // An item whose picture was never saved to the image folder gets no image.
                Image image1 = File.Exists(this.imageFolder + @"\" + goods.tbid + ".jpg") ? Image.FromFile(this.imageFolder + @"\" + goods.tbid + ".jpg") : null;
                this.dgv_tbgoods.Rows[rowcontent].Cells[1].Value = image1;
                this.dgv_tbgoods.Rows[rowcontent].Cells[2].Value = table.Rows[i]["tbnum"].ToString();
                goods.num = ConvertHelper.GetInteger(table.Rows[i]["tbnum"].ToString());
                goods.title = table.Rows[i]["title"].ToString();
                this.dgv_tbgoods.Rows[rowcontent].Tag = goods;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the layout. The three dgv_tbgoods columns and ten dgv_total columns fix the cell
        /// indexes that bindData, LoadByDate and AddTotalRow write to. The box interval defaults to
        /// 30 minutes, and the handlers wired here are txttime.KeyPress, radButton1.Click,
        /// radButton2.Click, dgv_tbgoods.CellClick and timer.Tick.
        /// </summary>
        private void InitializeComponent()
        {
            KeyWordsAnalyse 当前组件 = this;
            this.components = new Container();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColTB_SN = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn dgvColTB_img = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColTB_Num = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColSN = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColKeyWord = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColZongh = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColRenqi = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColXiaoliang = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColXinyu = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColZuixin = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColJiage = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColZongji = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColBizhong = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lb_next = new System.Windows.Forms.Label();
            this.txttime = new global::Telerik.WinControls.UI.RadTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radButton1 = new global::Telerik.WinControls.UI.RadButton();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radButton2 = new global::Telerik.WinControls.UI.RadButton();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dgv_tbgoods = new global::Telerik.WinControls.UI.RadGridView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgv_total = new global::Telerik.WinControls.UI.RadGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lbtitle = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            ((this.txttime as System.ComponentModel.ISupportInitialize)).BeginInit();
            ((this.radButton1 as System.ComponentModel.ISupportInitialize)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((this.radButton2 as System.ComponentModel.ISupportInitialize)).BeginInit();
            ((this.dgv_tbgoods as System.ComponentModel.ISupportInitialize)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((this.dgv_total as System.ComponentModel.ISupportInitialize)).BeginInit();
            base.SuspendLayout();

            //执行中的步骤栏
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lb_next);
            this.groupBox1.Controls.Add(this.txttime);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.radButton1);
            this.groupBox1.Controls.Add(this.progressBar1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(913, 55);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(187, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 16;
            this.label3.Text = "分";
            //提示信息
            this.lb_next.AutoSize = true;
            this.lb_next.Location = new System.Drawing.Point(676, 29);
            this.lb_next.Name = "lb_next";
            this.lb_next.Size = new System.Drawing.Size(209, 12);
            this.lb_next.TabIndex = 14;
            this.lb_next.Text = "温馨提示：店铺流量大则设置短间隔！";
            //间隔时间
            this.txttime.Location = new System.Drawing.Point(81, 25);
            this.txttime.Name = "txttime";
            this.txttime.Size = new System.Drawing.Size(100, 21);
            this.txttime.TabIndex = 10;
            this.txttime.TabStop = false;
            this.txttime.Text = "30";
            this.txttime.KeyPress += new KeyPressEventHandler(this.txttime_KeyPress);
            //执行按钮和时间描述
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "设置时间：";
            this.radButton1.Location = new System.Drawing.Point(223, 23);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(82, 24);
            this.radButton1.TabIndex = 8;
            this.radButton1.Text = "同步数据";
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            //进度条
            this.progressBar1.Location = new System.Drawing.Point(317, 24);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(323, 23);
            this.progressBar1.TabIndex = 7;
            this.progressBar1.Visible = false;
            //结果显示区域
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.groupBox2.Controls.Add(this.radButton2);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.dateTimePicker1);
            this.groupBox2.Controls.Add(this.dgv_tbgoods);
            this.groupBox2.Location = new System.Drawing.Point(3, 88);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(223, 539);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "输出结果";
            //列表条件
            this.radButton2.Location = new System.Drawing.Point(153, 17);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(64, 24);
            this.radButton2.TabIndex = 9;
            this.radButton2.Text = "数据筛选";
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 17;
            this.label4.Text = "时间：";
            this.dateTimePicker1.Location = new System.Drawing.Point(53, 17);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(94, 21);
            this.dateTimePicker1.TabIndex = 1;
            this.dgv_tbgoods.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgv_tbgoods.Location = new System.Drawing.Point(4, 46);
            this.dgv_tbgoods.MasterGridViewTemplate.AllowAddNewRow = false;
            this.dgv_tbgoods.MasterGridViewTemplate.AutoSizeColumnsMode = global::Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            dgvColTB_SN.HeaderText = "序号";
            dgvColTB_SN.UniqueName = "column1";
            dgvColTB_SN.Width = 25;
            dgvColTB_img.DataType = typeof(System.Drawing.Image);
            dgvColTB_img.HeaderText = "宝贝";
            dgvColTB_img.UniqueName = "column2";
            dgvColTB_Num.HeaderText = "访问量";
            dgvColTB_Num.UniqueName = "column3";
            dgvColTB_Num.Width = 25;
            this.dgv_tbgoods.MasterGridViewTemplate.Columns.Add(dgvColTB_SN);
            this.dgv_tbgoods.MasterGridViewTemplate.Columns.Add(dgvColTB_img);
            this.dgv_tbgoods.MasterGridViewTemplate.Columns.Add(dgvColTB_Num);
            this.dgv_tbgoods.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.dgv_tbgoods.Name = "dgv_tbgoods";
            this.dgv_tbgoods.ShowGroupPanel = false;
            this.dgv_tbgoods.Size = new System.Drawing.Size(213, 481);
            this.dgv_tbgoods.TabIndex = 0;
            this.dgv_tbgoods.CellClick += new global::Telerik.WinControls.UI.GridViewCellEventHandler(this.dgv_tbgoods_CellClick);
            //整体输出
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox3.Controls.Add(this.dgv_total);
            this.groupBox3.Location = new System.Drawing.Point(226, 88);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(690, 533);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "关键词流量分析";
            this.dgv_total.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgv_total.Location = new System.Drawing.Point(6, 20);
            this.dgv_total.MasterGridViewTemplate.AllowAddNewRow = false;
            this.dgv_total.MasterGridViewTemplate.AutoSizeColumnsMode = global::Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            //序号
            dgvColSN.HeaderText = "序号";
            dgvColSN.UniqueName = "column1";
            //关键词
            dgvColKeyWord.HeaderText = "关键词";
            dgvColKeyWord.UniqueName = "column2";
            dgvColKeyWord.Width = 400;
            //综合
            dgvColZongh.HeaderText = "综合";
            dgvColZongh.UniqueName = "column3";
            //人气
            dgvColRenqi.HeaderText = "人气";
            dgvColRenqi.UniqueName = "column4";
            //销量
            dgvColXiaoliang.HeaderText = "销量";
            dgvColXiaoliang.UniqueName = "column5";
            //信誉
            dgvColXinyu.HeaderText = "信誉";
            dgvColXinyu.UniqueName = "column6";
            //最新
            dgvColZuixin.HeaderText = "最新";
            dgvColZuixin.UniqueName = "column7";
            //价格
            dgvColJiage.HeaderText = "价格";
            dgvColJiage.UniqueName = "column8";
            //总计
            dgvColZongji.HeaderText = "总计";
            dgvColZongji.UniqueName = "column9";
            //比重
            dgvColBizhong.HeaderText = "比重";
            dgvColBizhong.UniqueName = "column10";
            this.dgv_total.MasterGridViewTemplate.Columns.Add(dgvColSN);  
            this.dgv_total.MasterGridViewTemplate.Columns.Add(dgvColKeyWord);
            this.dgv_total.MasterGridViewTemplate.Columns.Add(dgvColZongh);
            this.dgv_total.MasterGridViewTemplate.Columns.Add(dgvColRenqi);
            this.dgv_total.MasterGridViewTemplate.Columns.Add(dgvColXiaoliang);
            this.dgv_total.MasterGridViewTemplate.Columns.Add(dgvColXinyu);
            this.dgv_total.MasterGridViewTemplate.Columns.Add(dgvColZuixin);
            this.dgv_total.MasterGridViewTemplate.Columns.Add(dgvColJiage);
            this.dgv_total.MasterGridViewTemplate.Columns.Add(dgvColZongji);
            this.dgv_total.MasterGridViewTemplate.Columns.Add(dgvColBizhong);
            this.dgv_total.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.dgv_total.Name = "dgv_total";
            this.dgv_total.ShowGroupPanel = false;
            this.dgv_total.Size = new System.Drawing.Size(678, 507);
            this.dgv_total.TabIndex = 0;
            //提示信息
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(25, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(209, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "注：此处同步的为淘宝搜索下的数据！";
            this.toolTip.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.toolTip.IsBalloon = true;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.lbtitle.AutoSize = true;
            this.lbtitle.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.lbtitle.Location = new System.Drawing.Point(447, 73);
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.Size = new System.Drawing.Size(0, 12);
            this.lbtitle.TabIndex = 6;
            //重复提示时间
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);

            //添加组件
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            当前组件.BackColor = System.Drawing.Color.FromArgb(231, 239, 249);
            base.Controls.Add(this.lbtitle);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.groupBox3);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Name = "KeyWordsAnalyse";
            base.Size = new System.Drawing.Size(1060, 630);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((this.txttime as System.ComponentModel.ISupportInitialize)).EndInit();
            ((this.radButton1 as System.ComponentModel.ISupportInitialize)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((this.radButton2 as System.ComponentModel.ISupportInitialize)).EndInit();
            ((this.dgv_tbgoods as System.ComponentModel.ISupportInitialize)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((this.dgv_total as System.ComponentModel.ISupportInitialize)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();

        }

        
        /// <summary>
        /// Static, so it is shared by every instance of this control; the click handler sets it and
        /// LoadKeywordStats reads it.
        /// </summary>
        private static int visitCount = 0;
        /// <summary>
        /// Static and set when the type is first used, so before any timed sync the countdown shows
        /// that moment.
        /// </summary>
        private static DateTime time = DateTime.Now;

        /// <summary>
        /// Delegate types used with Invoke so the sync thread can run UI updates on the control's
        /// thread.
        /// </summary>
        private delegate void LoadGridCallback();

        private delegate void SetProgressCallback(bool isc, int maxnum);

        private delegate void SetProgressValueCallback(int num);

        private delegate void ImageDownloadCallback(string url, string bbid);

        private delegate void TimerToggleCallback(int flag);

        private delegate void SetButtonAndLabelCallback(global::Telerik.WinControls.UI.RadButton btn, Label lb, string txtbtn, string txtlb);

        private delegate void ShowTotalRowCallback(KeywordStat kt);
        /// <summary>
        /// A database file under the application's DB folder; FailIfMissing=false lets SQLite
        /// create the file when it does not exist.
        /// </summary>
        SQLiteDBHelper dbHelper = new SQLiteDBHelper(Application.StartupPath + @"\DB\pagedata130722.db" + ";Pooling=true;FailIfMissing=false");
        /// <summary>
        /// Starts signalled so a sync runs until the pause button resets it.
        /// </summary>
        private ManualResetEvent pauseEvent = new ManualResetEvent(true);
        /// <summary>
        /// Per-user picture folder: DownloadImage writes tbid.jpg files here and the item grids
        /// read them.
        /// </summary>
        private string imageFolder = AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + @"\image";
        private ArrayList items = new ArrayList();
        /// <summary>
        /// Running totals per ranking code, filled by LoadKeywordStats and MergeSameKeyword and
        /// cleared after the total row is shown.
        /// </summary>
        private int comprehensiveCount = 0;
        private int popularityCount = 0;
        private int salesCount = 0;
        private int creditCount = 0;
        private int newestCount = 0;
        private int priceCount = 0;
        private string imageUrl = "";
        /// <summary>
        /// Seconds since the last sync ended; timer_Tick starts a sync each time it reaches a
        /// multiple of the interval, and AnalyseData sets it back to 0.
        /// </summary>
        private int elapsedSeconds = 0;
        private int firstSetting;
        private int secondSetting;
        private ManualResetEvent waitEvent = new ManualResetEvent(true);
        private IContainer components = null;
        private Label label2;
        private ProgressBar progressBar1;
        private ToolTip toolTip;
        private Label lbtitle;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Label label3;
        private global::Telerik.WinControls.UI.RadGridView dgv_total;
        private global::Telerik.WinControls.UI.RadButton radButton1;
        private global::Telerik.WinControls.UI.RadGridView dgv_tbgoods;
        private Label lb_next;
        private global::Telerik.WinControls.UI.RadTextBox txttime;
        private Label label1;
        private System.Windows.Forms.Timer timer;
        private global::Telerik.WinControls.UI.RadButton radButton2;
        private Label label4;
        private DateTimePicker dateTimePicker1;
    }
}
