/*
 * Shows the keyword ranking breakdown and traffic figures for one shop item, on a Telerik WinForms
 * form. Clicking or double-clicking a goods row reads the item's rows from the SQLite view
 * v_tb_tm_lm for the date in dateTimePicker2. The rows are grouped by keyword, with a count per
 * ranking state 1 to 9, and each group becomes a grid row added through Invoke. A "总计" row is
 * built last from the shared StatusNTotal counters, which every pass adds to and then resets to
 * zero. LoadItemAnalyses also stores each keyword row in t_analyse, ShowItemDetails sets
 * CurrentItemId for the later web lookup, and a timer restarts the background sync every few
 * minutes.
 */
using HtmlAgilityPack;
using ICSharpCode.SharpZipLib.Zip;
using YingLuo.Common;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using userLib;
using AppGlobals;
using Records;

namespace TaobaoSEO
{
    public partial class RadForm1 : Telerik.WinControls.UI.RadForm
    {
        public partial class Group
        {
            /// <summary>
            /// Group name, the only field here that has a property (Cname).
            /// </summary>
            private string cname;

            private double metric0;

            private double metric1;

            private double metric2;

            private double gcjNumValue;

            private double dcjNumValue;

            private double dglValue;

            private double bbNumValue;

            private double jzdValue;

            private string remark;

            private double metric8;

            public string Cname
            {
                get
                {
                    return this.cname;
                }
                set
                {
                    this.cname = value;
                }
            }
        }

        public static int radTop = 0;
        public static int radLeft = 0;
        /// <summary>
        /// Set back to 0 by syncTimer_Tick once the elapsed count passes the interval, right before
        /// the login dialog is shown.
        /// </summary>
        public static int logintype=0;

        private static DateTime LastSyncTime;

        /// <summary>
        /// Holds a row count for the selected goods. It is written from grid cell 2 on click, from
        /// goods.num on double-click and from the query row count in LoadItemAnalyses, so the most
        /// recent of these wins.
        /// </summary>
        private static int SelectedGoodsCount;

        /// <summary>
        /// Item id of the last ShowItemDetails call, set before any early return there;
        /// GoodsQueryButton_Click looks this id up on the web. Until then it is empty, so a lookup
        /// finds no item.
        /// </summary>
        private static string CurrentItemId = "";

        /// <summary>
        /// Counts one unit in ElapsedSeconds per tick and treats it as a second, so the countdown
        /// is right only if the timer fires once a second. With radTextBox4 = 5 the period is 300
        /// ticks: tick 300 starts a sync, and a tick whose count is past 300 resets the counter and
        /// asks the user to log in again.
        /// </summary>
        private void syncTimer_Tick(object sender, EventArgs e)
        {
            if (ConvertHelper.GetInteger(radTextBox4.Text) <= 0) return;
            ElapsedSeconds++;
            // The interval text is read again on every tick. If it converts to zero or less, the
            // tick returns above, so the modulo divisor is never zero.
            if (ElapsedSeconds % (ConvertHelper.GetInteger(radTextBox4.Text) * 60) == 0)
            {
                // Puts the pause button back to its "暂停" caption, since a new sync run starts in
                // the running state.
                PauseButton.Text = "暂停";
                LastStatTime = DateTime.Now;
                // Clears the pending rows, the sort order and the goods grid before the worker
                // starts, so the new run fills an empty grid and not one holding the last run's
                // rows.
                PendingRows.Clear();
                dgv_tbgoods.MasterGridViewTemplate.SortExpressions.Clear();
                dgv_tbgoods.Rows.Clear();
                // Passes 0 to SetSyncTimerRunning on the form's thread before the worker thread
                // starts.
                Invoke(new FlagChangedHandler(SetSyncTimerRunning), new object[1]
                {
                    0
                });
                // A background thread so the UI keeps running during the sync and an open sync
                // does not keep the process alive after the form closes.
                Thread thread = new Thread(new ThreadStart(RunTbSyncWorker));
                thread.IsBackground = true;
                thread.Start();
            }
            if (ConvertHelper.GetInteger(radTextBox4.Text) * 60 - ElapsedSeconds < 0)
            {
                ElapsedSeconds = 0;
                RadForm1.logintype = 0;
                MessageBox.Show("账号失效，请重新登陆后继续查询！", "提醒！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                reLogin.CreateInstance();
            }
            else
            {
                // Remaining time split into minutes and seconds. Example: interval 5 and
                // ElapsedSeconds 130 give 300 - 130 = 170, shown as 2分50秒.
                label83.Text = "温馨提示：距下次统计时间还有" + (ConvertHelper.GetInteger(radTextBox4.Text) * 60 - ElapsedSeconds) / 60 + "分" + (ConvertHelper.GetInteger(radTextBox4.Text) * 60 - ElapsedSeconds) % 60 + "秒,上次统计时间：" + LastStatTime.ToString("yyyy-MM-dd: HH:mm:ss");
            }
        }

        /// <summary>
        /// Negative indexes come from header cells and are ignored. The row Tag is the GoodsItem
        /// that the grid row was built from.
        /// </summary>
        private void dgv_tbgoods_CellClick(object sender, GridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                GoodsItem goods = (GoodsItem)dgv_tbgoods.Rows[e.RowIndex].Tag;
                if (goods != null)
                {
                    lbtitle.Text = "当前宝贝标题：" + goods.title;
                    // Cell 2 is read as a count first. LoadItemAnalyses replaces it with the
                    // number of keyword rows when the item has data for the chosen date.
                    SelectedGoodsCount = ConvertHelper.GetInteger(dgv_tbgoods.Rows[e.RowIndex].Cells[2].Value);
                    dgv_total.MasterGridViewTemplate.SortExpressions.Clear();
                    dgv_total.Rows.Clear();
                    LoadItemAnalyses(goods.tbid);
                }
            }
        }

        /// <summary>
        /// Adds one t_analyse row per inner list through database.InsertMore, using the field names
        /// below as parameters. LoadItemAnalyses builds each inner list with 13 values in the same
        /// order as these names.
        /// </summary>
        private void SaveAnalyses(List<List<string>> arr)
        {
            string cmdText = "insert into t_analyse (keyswords,kitemid,kzongh,kxiaol,krenq,kxiny,kzuix,kjiag,ktianm,kleim,ktmall,curtime,remark1) values(@keyswords,@kitemid,@kzongh,@kxiaol,@krenq,@kxiny,@kzuix,@kjiag,@ktianm,@kleim,@ktmall,@curtime,@remark1)";
            string[] fildes = new string[13]
            {
            "keyswords",
            "kitemid",
            "kzongh",
            "kxiaol",
            "krenq",
            "kxiny",
            "kzuix",
            "kjiag",
            "ktianm",
            "kleim",
            "ktmall",
            "curtime",
            "remark1"
            };
            database.InsertMore(cmdText, arr, fildes);
        }

        /// <summary>
        /// Appends one grid row. Column 0 is the 1-based row number, column 1 the URL-decoded
        /// keyword, columns 2 to 10 the counts for states 1 to 9, column 11 their sum and column 12
        /// the sum as a share of GetTotal. The row Tag keeps the stat so dgv_analyses_CellClick can
        /// open its URL.
        /// </summary>
        private void FillAnalysisRow(KeywordStat stat, RadGridView grid)
        {
            grid.RowCount++;
            int rowIndex = grid.RowCount - 1;
            grid.Rows[rowIndex].Cells[0].Value = rowIndex + 1;
            grid.Rows[rowIndex].Cells[1].Value = MyUrlDeCode(stat.GetKeyword(), Encoding.Default);
            grid.Rows[rowIndex].Cells[2].Value = stat.GetStatus1Count();
            grid.Rows[rowIndex].Cells[3].Value = stat.GetStatus2Count();
            grid.Rows[rowIndex].Cells[4].Value = stat.GetStatus3Count();
            grid.Rows[rowIndex].Cells[5].Value = stat.GetStatus4Count();
            grid.Rows[rowIndex].Cells[6].Value = stat.GetStatus5Count();
            grid.Rows[rowIndex].Cells[7].Value = stat.GetStatus6Count();
            grid.Rows[rowIndex].Cells[8].Value = stat.GetStatus7Count();
            grid.Rows[rowIndex].Cells[9].Value = stat.GetStatus8Count();
            grid.Rows[rowIndex].Cells[10].Value = stat.GetStatus9Count();
            grid.Rows[rowIndex].Tag = stat;
            grid.Rows[rowIndex].Cells[11].Value = stat.GetStatus1Count() + stat.GetStatus2Count() + stat.GetStatus3Count() + stat.GetStatus4Count() + stat.GetStatus5Count() + stat.GetStatus6Count() + stat.GetStatus7Count() + stat.GetStatus8Count() + stat.GetStatus9Count();
            int sum = stat.GetStatus1Count() + stat.GetStatus2Count() + stat.GetStatus3Count() + stat.GetStatus4Count() + stat.GetStatus5Count() + stat.GetStatus6Count() + stat.GetStatus7Count() + stat.GetStatus8Count() + stat.GetStatus9Count();
            // For a keyword row the total is the item's whole row count, so the share is that
            // keyword's part of all rows. Example: 3 rows out of 12 gives 0.25. For the "总计" row
            // the total is the sum of all counters, so it shows 100 %.
            double rate = (double)sum / (double)stat.GetTotal();
            // A new NumberFormatInfo carries invariant-culture settings, so "P" with two decimals
            // prints 0.25 as "25.00 %" whatever the machine culture is.
            NumberFormatInfo numberFormatInfo = new NumberFormatInfo();
            numberFormatInfo.PercentDecimalDigits = 2;
            grid.Rows[rowIndex].Cells[12].Value = ConvertHelper.GetDecimal(rate).ToString("P", numberFormatInfo);
        }

        /// <summary>
        /// Adds to stat every remaining row of table that has the same keyword, counting each row
        /// under its state and in the shared StatusNTotal counter, and removes those rows from
        /// table. The result holds the same stat and table objects that were passed in, both
        /// changed in place. For a null or empty table it returns an empty list and the caller
        /// keeps its own references.
        /// </summary>
        private ArrayList ConsumeMatchingRows(KeywordStat stat, DataTable table)
        {
            ArrayList arrayList = new ArrayList();
            KeywordStat current = stat;
            if (table != null && table.Rows.Count > 0)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    // Compared as exact strings. The query sorts by keysword, so matches are
                    // adjacent, but the whole table is scanned anyway.
                    if (!stat.GetKeyword().Equals(table.Rows[i]["keysword"].ToString()))
                    {
                        continue;
                    }
                    switch (ConvertHelper.GetInteger(table.Rows[i]["states"]))
                    {
                        // A state that is 0, above 9 or not a number is counted as state 1.
                        default:
                            current.SetStatus1Count(current.GetStatus1Count() + 1);
                            Status1Total++;
                            break;
                        case 1:
                            current.SetStatus1Count(current.GetStatus1Count() + 1);
                            Status1Total++;
                            break;
                        case 2:
                            current.SetStatus2Count(current.GetStatus2Count() + 1);
                            Status2Total++;
                            break;
                        case 3:
                            current.SetStatus3Count(current.GetStatus3Count() + 1);
                            Status3Total++;
                            break;
                        case 4:
                            current.SetStatus4Count(current.GetStatus4Count() + 1);
                            Status4Total++;
                            break;
                        case 5:
                            current.SetStatus5Count(current.GetStatus5Count() + 1);
                            Status5Total++;
                            break;
                        case 6:
                            current.SetStatus6Count(current.GetStatus6Count() + 1);
                            Status6Total++;
                            break;
                        case 7:
                            current.SetStatus7Count(current.GetStatus7Count() + 1);
                            Status7Total++;
                            break;
                        case 8:
                            current.SetStatus8Count(current.GetStatus8Count() + 1);
                            Status8Total++;
                            break;
                        case 9:
                            current.SetStatus9Count(current.GetStatus9Count() + 1);
                            Status9Total++;
                            break;
                    }
                    // Removing the row moves the next row into index i. The decrement makes the
                    // loop test that index again, so no row is skipped.
                    table.Rows.RemoveAt(i);
                    i--;
                }
                arrayList.Add(current);
                arrayList.Add(table);
            }
            return arrayList;
        }

        /// <summary>
        /// Rebuilds dgv_total for one item and the date in dateTimePicker2, then writes one
        /// t_analyse row per keyword. Nothing here checks for existing rows, so each call adds a
        /// new set of rows.
        /// </summary>
        private void LoadItemAnalyses(string itemId)
        {
            dgv_total.MasterGridViewTemplate.SortExpressions.Clear();
            dgv_total.Rows.Clear();
            List<List<string>> list = new List<List<string>>();
            List<string> list2 = null;
            DataTable dataTable = database.ExecuteDataTable("Select * from v_tb_tm_lm where tbgoodid=@tbgoodid   and remark3=@remark3   order by keysword", new SQLiteParameter[2]
            {
                new SQLiteParameter("@tbgoodid", itemId),
                new SQLiteParameter("@remark3", dateTimePicker2.Value.ToShortDateString())
            });
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                // The count is taken before any rows are removed, and each keyword's rate is
                // measured against it.
                SelectedGoodsCount = dataTable.Rows.Count;
                // Each pass removes row 0 and then every row with the same keyword, and the loop
                // index always comes back to 0. So each pass handles the first remaining keyword
                // until the table is empty. Example: keys a, a, b with states 1, 3, 2 give row a
                // (state 1 = 1, state 3 = 1) and row b (state 2 = 1).
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    list2 = new List<string>();
                    KeywordStat stat = new KeywordStat();
                    stat.SetTotal(SelectedGoodsCount);
                    stat.SetKeyword(dataTable.Rows[i]["keysword"].ToString());
                    switch (ConvertHelper.GetInteger(dataTable.Rows[i]["states"]))
                    {
                        default:
                            stat.SetStatus1Count(1);
                            Status1Total++;
                            break;
                        case 1:
                            stat.SetStatus1Count(1);
                            Status1Total++;
                            break;
                        case 2:
                            stat.SetStatus2Count(1);
                            Status2Total++;
                            break;
                        case 3:
                            stat.SetStatus3Count(1);
                            Status3Total++;
                            break;
                        case 4:
                            stat.SetStatus4Count(1);
                            Status4Total++;
                            break;
                        case 5:
                            stat.SetStatus5Count(1);
                            Status5Total++;
                            break;
                        case 6:
                            stat.SetStatus6Count(1);
                            Status6Total++;
                            break;
                        case 7:
                            stat.SetStatus7Count(1);
                            Status7Total++;
                            break;
                        case 8:
                            stat.SetStatus8Count(stat.GetStatus8Count() + 1);
                            Status8Total++;
                            break;
                        case 9:
                            stat.SetStatus9Count(stat.GetStatus9Count() + 1);
                            Status9Total++;
                            break;
                    }
                    dataTable.Rows.RemoveAt(i);
                    i--;
                    // Counts the rest of this keyword's rows into stat and drops them, so the
                    // outer loop meets each keyword once.
                    ArrayList arrayList = ConsumeMatchingRows(stat, dataTable);
                    if (arrayList != null && arrayList.Count > 0)
                    {
                        stat = (KeywordStat)arrayList[0];
                        dataTable = (DataTable)arrayList[1];
                    }
                    // Invoke runs FillAnalysisRow on the thread that owns the form, so grid
                    // updates stay on the UI thread whichever thread calls this method.
                    Invoke(new KtGridHandler(FillAnalysisRow), new object[2] { stat, dgv_total });
                    list2.Add(stat.GetKeyword());
                    list2.Add(itemId);
                    // Columns are filled in the order of the fildes array in SaveAnalyses. Status
                    // 3 is written before status 2 here, so kxiaol gets the status-3 count and
                    // krenq the status-2 count; statuses 8 and 9 go to kleim and ktmall.
                    list2.Add(stat.GetStatus1Count().ToString());
                    // Status 3 is written before status 2 here to match the column order of
                    // SaveAnalyses; the reason is in the comment above.
                    list2.Add(stat.GetStatus3Count().ToString());
                    list2.Add(stat.GetStatus2Count().ToString());
                    list2.Add(stat.GetStatus4Count().ToString());
                    list2.Add(stat.GetStatus5Count().ToString());
                    list2.Add(stat.GetStatus6Count().ToString());
                    list2.Add(stat.GetStatus7Count().ToString());
                    list2.Add(stat.GetStatus8Count().ToString());
                    list2.Add(stat.GetStatus9Count().ToString());
                    // curtime is today's date, not the date picked in dateTimePicker2 that the
                    // query used.
                    list2.Add(DateTime.Now.ToShortDateString());
                    list2.Add("");
                    list.Add(list2);
                }
                // The counters hold every row counted in this pass, here and in
                // ConsumeMatchingRows, so the total row adds up to the item's whole row count.
                // Example: with the a, a, b rows above, states 1, 2 and 3 each hold 1 and the
                // total is 3.
                KeywordStat total = new KeywordStat();
                total.SetKeyword("总计");
                total.SetStatus1Count(Status1Total);
                total.SetStatus2Count(Status2Total);
                total.SetStatus4Count(Status4Total);
                total.SetStatus5Count(Status5Total);
                total.SetStatus3Count(Status3Total);
                total.SetStatus6Count(Status6Total);
                total.SetStatus7Count(Status7Total);
                total.SetStatus8Count(Status8Total);
                total.SetStatus9Count(Status9Total);
                total.SetTotal(Status1Total + Status2Total + Status4Total + Status5Total + Status3Total + Status6Total + Status7Total + Status8Total + Status9Total);
                Invoke(new KtGridHandler(FillAnalysisRow), new object[2] { total, dgv_total });
                // The counters are shared with ShowItemDetails and ConsumeMatchingRows, so they
                // are set to zero here or the next item's totals would include this one's.
                Status1Total = 0;
                Status2Total = 0;
                Status3Total = 0;
                Status4Total = 0;
                Status5Total = 0;
                Status6Total = 0;
                Status7Total = 0;
                Status8Total = 0;
                Status9Total = 0;
                // Saved after the grid is filled. The "总计" row is not part of list and is not
                // stored.
                SaveAnalyses(list);
            }
        }

        /// <summary>
        /// Opens the detail tab for a row of dgv_goods, but only if v_tb_tm_lm has keyword rows for
        /// the item on the dateTimePicker2 date. Otherwise a message is shown and the tab stays as
        /// it is.
        /// </summary>
        private void dgv_goods_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                dgv_analyses.MasterGridViewTemplate.SortExpressions.Clear();
                dgv_analyses.Rows.Clear();
                SelectedItem = (GoodsItem2)dgv_goods.Rows[e.RowIndex].Tag;
                if (SelectedItem != null)
                {
                    DataTable dataTable = database.ExecuteDataTable("Select * from v_tb_tm_lm where tbgoodid=@tbgoodid   and remark3=@remark3   order by keysword", new SQLiteParameter[2]
                    {
                        new SQLiteParameter("@tbgoodid", SelectedItem.itemid),
                        new SQLiteParameter("@remark3", dateTimePicker2.Value.ToShortDateString())
                    });
                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        seed_tab.SelectedTab = DetailTab;
                        // The web traffic labels go back to bare captions; LookupItemStats fills
                        // them only when the query button is pressed.
                        lb_fanke.Text = "访客数：";
                        lb_liulan.Text = "浏览量：";
                        lb_maijia.Text = "买家数：";
                        lb_zhuhualv.Text = "转化率：";
                        lb_duankou.Text = "端口：";
                        // The item record is looked up under the dateTimePicker1 date, while the
                        // keyword rows inside ShowItemDetails use the dateTimePicker2 date.
                        ShowItemDetails(SelectedItem.itemid, dateTimePicker1.Value.ToShortDateString(), SelectedItem.remark1);
                    }
                    else
                    {
                        MessageBox.Show("暂时查询不到该宝贝的相关数据请，请查询其他宝贝！", "提醒！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first row for the item and date after sorting by reamrk2 in descending
        /// order, or null when no row exists. Numbers are converted with ConvertHelper.
        /// </summary>
        private GoodsItem2 FindItemRecord(string itemId, string date)
        {
            GoodsItem2 result = null;
            DataTable dataTable = database.ExecuteDataTable("select * from t_tbgoods  where itemid=@itemid and remark3=@remark3  order by reamrk2 desc  ", new SQLiteParameter[2]
            {
                new SQLiteParameter("@itemid", itemId),
                new SQLiteParameter("@remark3", date)
            });
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                result = new GoodsItem2
                {
                    itemid = dataTable.Rows[0]["itemid"].ToString(),
                    title = dataTable.Rows[0]["title"].ToString(),
                    pcbuyer = ConvertHelper.GetInteger(dataTable.Rows[0]["pcbuyer"]),
                    pcrate = ConvertHelper.GetDecimal(dataTable.Rows[0]["pcrate"]),
                    pcviews = ConvertHelper.GetInteger(dataTable.Rows[0]["pcviews"]),
                    pcvisitor = ConvertHelper.GetInteger(dataTable.Rows[0]["pcvisitor"]),
                    remark1 = ConvertHelper.GetInteger(dataTable.Rows[0]["remark1"])
                };
            }
            return result;
        }

        /// <summary>
        /// Fills the detail tab: picture, title and traffic labels, then keyword rows and a "总计"
        /// row in dgv_analyses. Without an item record or a jpg named after the item id in
        /// ImageFolder2 it returns early, leaving the labels and grid as they were.
        /// </summary>
        private void ShowItemDetails(string itemId, string date, int device)
        {
            CurrentItemId = itemId;
            GoodsItem2 goods = FindItemRecord(itemId, date);
            if (goods == null)
            {
                return;
            }
            string text = ImageFolder2 + Path.DirectorySeparatorChar + goods.itemid + ".jpg";
            if (!File.Exists(text))
            {
                return;
            }
            img_item.Image = Image.FromFile(ImageFolder2 + Path.DirectorySeparatorChar + goods.itemid + ".jpg");
            lb_title.Text = "宝贝标题：" + goods.title;
            lb_browsers.Text = "浏览量：" + goods.pcviews;
            lb_buyers.Text = "购买人数：" + goods.pcbuyer;
            lb_rate.Text = "转化率：" + goods.pcrate;
            lb_visitors.Text = "访客数：" + goods.pcvisitor;
            // Port code 0 means all ports and 1 means PC; any other value is shown as mobile.
            if (goods.remark1.Equals(0))
            {
                lb_ways.Text = "数据端口：所有端口";
            }
            else if (goods.remark1.Equals(1))
            {
                lb_ways.Text = "数据端口：PC端口";
            }
            else
            {
                lb_ways.Text = "数据端口：无线端口";
            }
            dgv_total.Rows.Clear();
            int count = 0;
            DataTable dataTable = database.ExecuteDataTable("Select * from v_tb_tm_lm where tbgoodid=@tbgoodid   and remark3=@remark3   order by keysword", new SQLiteParameter[2]
            {
                new SQLiteParameter("@tbgoodid", itemId),
                new SQLiteParameter("@remark3", dateTimePicker2.Value.ToShortDateString())
            });
            count = dataTable.Rows.Count;
            if (dataTable == null || dataTable.Rows.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                KeywordStat stat = new KeywordStat();
                // Every keyword's share uses the item's whole row count, as in LoadItemAnalyses.
                stat.SetTotal(count);
                stat.SetKeyword(dataTable.Rows[i]["keysword"].ToString());
                // The URL is kept only in this path, so only dgv_analyses rows can be clicked
                // open.
                stat.SetUrl(dataTable.Rows[i]["url"].ToString());
                switch (ConvertHelper.GetInteger(dataTable.Rows[i]["states"]))
                {
                    default:
                        stat.SetStatus1Count(1);
                        Status1Total++;
                        break;
                    case 1:
                        stat.SetStatus1Count(1);
                        Status1Total++;
                        break;
                    case 2:
                        stat.SetStatus2Count(1);
                        Status2Total++;
                        break;
                    case 3:
                        stat.SetStatus3Count(1);
                        Status3Total++;
                        break;
                    case 4:
                        stat.SetStatus4Count(1);
                        Status4Total++;
                        break;
                    case 5:
                        stat.SetStatus5Count(1);
                        Status5Total++;
                        break;
                    case 6:
                        stat.SetStatus6Count(1);
                        Status6Total++;
                        break;
                    case 7:
                        stat.SetStatus7Count(1);
                        Status7Total++;
                        break;
                    case 8:
                        stat.SetStatus8Count(stat.GetStatus8Count() + 1);
                        Status8Total++;
                        break;
                    case 9:
                        stat.SetStatus9Count(stat.GetStatus9Count() + 1);
                        Status9Total++;
                        break;
                }
                // Same grouping as LoadItemAnalyses: remove the current row, take up the same
                // keyword's other rows, and the loop starts again at row 0.
                dataTable.Rows.RemoveAt(i);
                i--;
                ArrayList arrayList = ConsumeMatchingRows(stat, dataTable);
                if (arrayList != null && arrayList.Count > 0)
                {
                    stat = (KeywordStat)arrayList[0];
                    dataTable = (DataTable)arrayList[1];
                }
                Invoke(new KtGridHandler(FillAnalysisRow), new object[2] { stat, dgv_analyses });
            }
            // Totals come from the shared counters, which are then zeroed for the next call. This
            // path saves nothing to t_analyse.
            KeywordStat total = new KeywordStat();
            total.SetKeyword("总计");
            total.SetStatus1Count(Status1Total);
            total.SetStatus2Count(Status2Total);
            total.SetStatus4Count(Status4Total);
            total.SetStatus5Count(Status5Total);
            total.SetStatus3Count(Status3Total);
            total.SetStatus6Count(Status6Total);
            total.SetStatus7Count(Status7Total);
            total.SetStatus8Count(Status8Total);
            total.SetStatus9Count(Status9Total);
            total.SetTotal(Status1Total + Status2Total + Status4Total + Status5Total + Status3Total + Status6Total + Status7Total + Status8Total + Status9Total);
            Invoke(new KtGridHandler(FillAnalysisRow), new object[2] { total, dgv_analyses });
            Status1Total = 0;
            Status2Total = 0;
            Status4Total = 0;
            Status3Total = 0;
            Status6Total = 0;
            Status5Total = 0;
            Status7Total = 0;
            Status8Total = 0;
            Status9Total = 0;
        }

        /// <summary>
        /// Unlike the dgv_goods handler, this switches to the detail tab and clears the labels
        /// before it checks for data. Both dates come from dateTimePicker2.
        /// </summary>
        private void dgv_tbgoods_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                seed_tab.SelectedTab = DetailTab;
                lb_fanke.Text = "访客数：";
                lb_liulan.Text = "浏览量：";
                lb_maijia.Text = "买家数：";
                lb_zhuhualv.Text = "转化率：";
                lb_duankou.Text = "端口：";
                dgv_analyses.MasterGridViewTemplate.SortExpressions.Clear();
                dgv_analyses.Rows.Clear();
                GoodsItem goods = (GoodsItem)dgv_tbgoods.Rows[e.RowIndex].Tag;
                if (goods != null)
                {
                    DataTable dataTable = database.ExecuteDataTable("Select * from v_tb_tm_lm where tbgoodid=@tbgoodid   and remark3=@remark3   order by keysword", new SQLiteParameter[2]
                    {
                        new SQLiteParameter("@tbgoodid", goods.tbid),
                        new SQLiteParameter("@remark3", dateTimePicker2.Value.ToShortDateString())
                    });
                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        // goods.num replaces any count set by the single-click handler.
                        SelectedGoodsCount = goods.num;
                        ShowItemDetails(goods.tbid, dateTimePicker2.Value.ToShortDateString(), goods.GetRemark1());
                    }
                    else
                    {
                        MessageBox.Show("暂时查询不到该宝贝的相关数据请，请查询其他宝贝！", "提醒！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the keyword's stored URL with the system's default handler. The "总计" row is
        /// skipped because it has no URL.
        /// </summary>
        private void dgv_analyses_CellClick(object sender, GridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                KeywordStat stat = (KeywordStat)dgv_analyses.Rows[e.RowIndex].Tag;
                if (stat != null && !stat.GetKeyword().Equals("总计"))
                {
                    Process.Start(stat.GetUrl());
                }
            }
        }

        /// <summary>
        /// No action on a change; LookupItemStats reads the selected value of combox_curtime each
        /// time a query runs.
        /// </summary>
        private void combox_curtime_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fetches item effect pages sorted by visitors, up to GlobalSettings.PageLimit pages, for
        /// the chosen port and the date in combox_curtime. The first record whose itemId equals
        /// itemId fills the traffic labels and ends the search. If the token from GetSetting is
        /// empty, nothing is requested.
        /// </summary>
        private void LookupItemStats(int device, string itemId)
        {
            if (GlobalSettings.GetSetting().Equals(""))
            {
                return;
            }
            for (int i = 0; i < GlobalSettings.PageLimit; i++)
            {
                string[] array = null;
                // Offset 0 selects the sycm.taobao.com endpoint; any other value selects
                // sycm.sj.tmall.com. The query string is otherwise the same.
                if (GlobalSettings.Offset.Equals(0))
                {
                    array = UserSession.GetHtml("http://sycm.taobao.com/itemEffect/getItems.json?t=320&sycmToken=" + GlobalSettings.GetSetting() + "&name=&cate=&device=" + device + "&date=" + combox_curtime.SelectedValue.ToString() + "&page=" + (i + 1) + "&orderField=uv&order=desc", GlobalSettings.DefaultText, Encoding.UTF8).Split(new string[1]
                    {
                    "auctionId"
                    }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    array = UserSession.GetHtml("http://sycm.sj.tmall.com/itemEffect/getItems.json?t=322&sycmToken=" + GlobalSettings.GetSetting() + "&name=&cate=&device=" + device + "&date=" + combox_curtime.SelectedValue.ToString() + "&page=" + (i + 1) + "&orderField=uv&order=desc", GlobalSettings.DefaultText, Encoding.UTF8).Split(new string[1]
                    {
                    "auctionId"
                    }, StringSplitOptions.RemoveEmptyEntries);
                }
                // A reply with no pieces, or whose first piece lacks "itemEntitiy", ends the whole
                // search, pages left over included.
                if (array.Length < 1 || array[0].IndexOf("itemEntitiy") == -1)
                {
                    return;
                }
                if (array != null && array.Length > 0)
                {
                    for (int j = 0; j < array.Length; j++)
                    {
                        if (array[j].IndexOf("itemId") == -1)
                        {
                            continue;
                        }
                        // Splits on the "},{" between objects so each part holds one item's fields
                        // for ParseItemRecord.
                        string[] records = array[j].Split(new string[1]
                        {
                        "},{"
                        }, StringSplitOptions.None);
                        if (records.Length <= 0)
                        {
                            continue;
                        }
                        for (int k = 0; k < records.Length; k++)
                        {
                            GoodsItem2 item = ParseItemRecord(records[k]);
                            if (item != null && itemId.Equals(item.itemid))
                            {
                                lb_fanke.Text = "访客数：" + item.pcvisitor;
                                lb_liulan.Text = "浏览量：" + item.pcviews;
                                lb_maijia.Text = "买家数：" + item.pcbuyer;
                                // The rate is multiplied by 100 and trailing zero characters are
                                // cut. For example 0.0523m gives 5.2300, shown as 5.23, while
                                // 0.05m gives 5.00, shown as "5.".
                                lb_zhuhualv.Text = "转化率：" + (item.pcrate * 100m).ToString().TrimEnd('0');
                                if (device.Equals(0))
                                {
                                    lb_duankou.Text = "端口：所有端口";
                                }
                                else if (device.Equals(1))
                                {
                                    lb_duankou.Text = "端口：PC端口";
                                }
                                else
                                {
                                    lb_duankou.Text = "端口：无线端口";
                                }
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads fields from a text fragment of the JSON by splitting on "{" and ",", not with a
        /// JSON parser. Only blocks that contain both "itemId" and "uv" are used, and a later such
        /// block replaces the result of an earlier one. Returns null when no block qualifies.
        /// </summary>
        private GoodsItem2 ParseItemRecord(string text)
        {
            GoodsItem2 result = null;
            if (text.Length > 0)
            {
                string[] blocks = text.Split(new string[1]
                {
                "{"
                }, StringSplitOptions.None);
                if (blocks.Length > 0)
                {
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        if (blocks[i].IndexOf("itemId") == -1 || blocks[i].IndexOf("uv") == -1)
                        {
                            continue;
                        }
                        string[] fields = blocks[i].Split(new char[1]
                        {
                        ','
                        });
                        if (fields.Length <= 0)
                        {
                            continue;
                        }
                        result = new GoodsItem2();
                        for (int j = 0; j < fields.Length; j++)
                        {
                            // The key is the text before the first colon with the quotes removed,
                            // and the value is the text between the first and second colon, kept
                            // as it is. Example: "uv":45 sets pcvisitor to 45. Keys not listed are
                            // skipped, and continue goes on to the next field.
                            switch (fields[j].Split(':')[0].Replace("\"", ""))
                            {
                                case "itemId":
                                    result.itemid = fields[j].Split(':')[1];
                                    continue;
                                case "uv":
                                    result.pcvisitor = ConvertHelper.GetInteger(fields[j].Split(':')[1]);
                                    continue;
                                case "pv":
                                    result.pcviews = ConvertHelper.GetInteger(fields[j].Split(':')[1]);
                                    continue;
                                case "createRate":
                                    result.pcrate = ConvertHelper.GetDecimal(fields[j].Split(':')[1]);
                                    continue;
                                case "payBuyerCnt":
                                    result.pcbuyer = ConvertHelper.GetInteger(fields[j].Split(':')[1]);
                                    continue;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// No action on a change; GoodsQueryButton_Click reads the port from combox_duankou when it
        /// is pressed.
        /// </summary>
        private void combox_duankou_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        private void dgv_tbgoods_Click(object sender, EventArgs e)
        {
        }

        private void GoodsQueryButton_Click(object sender, EventArgs e)
        {
            // Uses the item last shown by ShowItemDetails and the port selected in combox_duankou.
            LookupItemStats(ConvertHelper.GetInteger(combox_duankou.SelectedValue.ToString()), CurrentItemId);
        }

        /// <summary>
        /// Sorts with flowState.Compare and negates the result for descending order. Any exception
        /// is caught, leaving that pair's SortResult as the grid set it.
        /// </summary>
        private void dgv_analyses_CustomSorting(object sender, GridViewCustomSortingEventArgs e)
        {
            try
            {
                if (e.Column.SortOrder == RadSortOrder.Ascending)
                {
                    e.SortResult = flowState.Compare(e.CellValue1, e.CellValue2);
                }
                else
                {
                    e.SortResult = flowState.Compare(e.CellValue1, e.CellValue2) * -1;
                }
            }
            catch
            {
            }
        }

        private void HandlePaint(object sender, PaintEventArgs e)
        {
        }

        private void tc_cb_goodstype_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer's components only on an explicit dispose, then hands over to the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
