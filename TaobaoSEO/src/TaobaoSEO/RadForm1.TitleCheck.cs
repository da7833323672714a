/*
 * Builds three item views for the form: an hour-by-weekday count of item times with a totals row,
 * a title check with per-title flags and a filter, and a listing check with per-item fields. Items
 * come from ItemList, and if that list is empty they are read from XML files in the data folder.
 * The title and listing checks each start a background thread that sends every item to the UI
 * thread through Invoke, one at a time. Each row is also saved in a backing list (TitleCheckItems
 * or NewListingItems), and the filter handler rebuilds the title grid from that list. Progress
 * goes to ItemProgressBar through UpdateItemProgress, with the shop's BBNum used as the full
 * value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using YingLuo.Common;
using userLib;
namespace TaobaoSEO
{
    public partial class RadForm1 : RadForm
    {
        /// <summary>
        /// Binds a table to the preview grid and colours every row whose column5 value equals "1"
        /// in red, then sets the progress bar to the shop's BBNum.
        /// </summary>
        private void LoadPreviewTable(DataTable table)
        {
            this.DataPreviewGrid.DataSource = table;
            // BeginUpdate and EndUpdate wrap the formatting change so the grid handles it as one
            // update after binding.
            this.DataPreviewGrid.GridElement.BeginUpdate();
            // The final true makes the rule apply to the whole row, so both CellForeColor and
            // RowForeColor take effect. The rule is appended on every call, so calling this again
            // adds another copy.
            ConditionalFormattingObject item = new ConditionalFormattingObject("Green, applied to cells only", ConditionTypes.Equal, "1", "", true);
            item.CellForeColor = Color.Red;
            item.RowForeColor = Color.Red;
            this.DataPreviewGrid.Columns["column5"].ConditionalFormattingObjectList.Add(item);
            this.DataPreviewGrid.GridElement.EndUpdate();
            // Filling the bar to BBNum uses the same full value that LoadHourlyDistribution
            // reaches in its last step.
            this.ItemProgressBar.Value1 = ConvertHelper.GetInteger(this.ShopInfo.BBNum);
        }
        /// <summary>
        /// Maps an English weekday name to 1 for Monday through 7 for Sunday. The match is exact
        /// and case-sensitive, and any other string returns 0. DayOfWeek.ToString() gives exactly
        /// these seven names, so the caller gets 1..7.
        /// </summary>
        public int GetWeekInt(string strweek)
        {
            // Each if is checked on its own, but at most one can match, so the order does not
            // matter.
            int num = 0;
            if (strweek == "Monday")
            {
                num = 1;
            }
            if (strweek == "Tuesday")
            {
                num = 2;
            }
            if (strweek == "Wednesday")
            {
                num = 3;
            }
            if (strweek == "Thursday")
            {
                num = 4;
            }
            if (strweek == "Friday")
            {
                num = 5;
            }
            if (strweek == "Saturday")
            {
                num = 6;
            }
            if (strweek == "Sunday")
            {
                num = 7;
            }
            return num;
        }
        /// <summary>
        /// Counts items in a 24-hour by 7-day table and writes it to DataGrid as 24 hour rows plus
        /// one totals row. Progress moves from 0 to BBNum/3, BBNum/2 and then BBNum. With BBNum 90
        /// the steps are 0, 30, 45 and 90. Invoke is used for progress, so this can run on a worker
        /// thread. Any exception ends the method without a message.
        /// </summary>
        public void LoadHourlyDistribution()
        {
            // A new array is made on each call, so the per-day totals in the last row never carry
            // over from an earlier call.
            this.WeekdayTotals = new int[7];
            RadForm1.ProgressUpdater method = new RadForm1.ProgressUpdater(this.UpdateItemProgress);
            this.Invoke(method, new object[]
			{
				0
			});
            try
            {
                this.DataGrid.Rows.Clear();
                // The files are read only when nothing is loaded yet. An existing ItemList and
                // ShopInfo are reused as they are.
                if (this.ItemList.Count <= 0)
                {
                    // The base folder is the application directory joined to DataFolder. If it
                    // does not exist, the user is asked to sync first and no rows are drawn.
                    string text = AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder;
                    if (!Directory.Exists(text))
                    {
                        MessageBox.Show("请先同步数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // Both files sit inside the folder and are named after it, as DataFolder +
                    // "_宝贝.xml" for items and DataFolder + "_店铺.xml" for the shop.
                    string path = string.Concat(new string[]
					{
						text,
						"\\",
						UserSession.DataFolder,
						"_宝贝.xml"
					});
                    string path2 = string.Concat(new string[]
					{
						text,
						"\\",
						UserSession.DataFolder,
						"_店铺.xml"
					});
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<ItemInfo>));
                    FileStream fs = File.Open(path, FileMode.Open);
                    // A missing or unreadable items file throws here and goes to the outer catch,
                    // which leaves the grid empty.
                    this.ItemList = (List<ItemInfo>)xmlSerializer.Deserialize(fs);
                    fs.Close();
                    // The shop file is optional. If it fails to load, ShopInfo keeps its previous
                    // value and the item counts still go ahead.
                    try
                    {
                        XmlSerializer xmlSerializer2 = new XmlSerializer(typeof(dianpuXX));
                        FileStream fs2 = File.Open(path2, FileMode.Open);
                        this.ShopInfo = (dianpuXX)xmlSerializer2.Deserialize(fs2);
                        fs2.Close();
                    }
                    catch
                    {
                    }
                }
                // The array is indexed as [hour, weekday-1]. DateTime.Hour is always 0..23, so the
                // first index always fits.
                int[,] array = new int[24, 7];
                for (int i = 0; i < this.ItemList.Count; i++)
                {
                    try
                    {
                        // Each item is placed in one cell. A bad date or Extra value throws inside
                        // this try, and that item is skipped without affecting the rest.
                        string sJdate = this.ItemList[i].SJdate;
                        string extra = this.ItemList[i].Extra;
                        DateTime dt = ConvertHelper.GetDateTime(sJdate);
                        // The time used is SJdate moved forward by Extra days, with the time of
                        // day kept. For example, 08:30 on a Monday with Extra "7" gives 08:30 the
                        // next Monday, which is counted in array[8, 0].
                        DateTime dateTime = dt.AddDays(ConvertHelper.GetDouble(extra));
                        string text2 = dateTime.DayOfWeek.ToString();
                        int weekInt = this.GetWeekInt(text2);
                        int hour = dateTime.Hour;
                        // weekInt is 1..7, so weekInt - 1 gives column 0 for Monday through 6 for
                        // Sunday.
                        array[hour, weekInt - 1]++;
                    }
                    catch
                    {
                    }
                }
                // This step marks one third of BBNum, after all items are counted and before the
                // grid is filled.
                this.Invoke(method, new object[]
				{
					ConvertHelper.GetInteger(this.ShopInfo.BBNum) / 3
				});
                // Writes one row per hour in order, so row 0 covers 0:00-1:00 and row 23 covers
                // 23:00-24:00.
                for (int i = 0; i < 24; i++)
                {
                    try
                    {
                        int num2 = i + 1;
                        // The label always uses the next hour as its end, so i = 9 gives
                        // "9:00-10:00" and i = 23 gives "23:00-24:00".
                        string text3 = string.Concat(new string[]
						{
							i.ToString(),
							":00-",
							num2.ToString(),
							":00"
						});
                        // A row is added by raising RowCount by one, and its index is the count
                        // taken before the increase.
                        int rowIndex = this.DataGrid.RowCount;
                        this.DataGrid.RowCount++;
                        for (int k = 1; k < 8; k++)
                        {
                            this.DataGrid.Rows[rowIndex].Cells[0].Value = text3;
                            this.DataGrid.Rows[rowIndex].Cells[k].Value = array[i, k - 1].ToString();
                            // Grid columns 1..7 hold Monday..Sunday. Each hour's count is also
                            // added to that day's running total for the last row.
                            this.WeekdayTotals[k - 1] += ConvertHelper.GetInteger(array[i, k - 1]);
                        }
                    }
                    catch
                    {
                    }
                }
                // This step marks half of BBNum, after the 24 hour rows are written.
                this.Invoke(method, new object[]
				{
					ConvertHelper.GetInteger(this.ShopInfo.BBNum) / 2
				});
                // The totals row labelled "合计" comes after the hour rows. Its value for each day
                // is the sum of that day's column.
                int rowIndex2 = this.DataGrid.RowCount;
                this.DataGrid.RowCount++;
                for (int j = 0; j < 7; j++)
                {
                    this.DataGrid.Rows[rowIndex2].Cells[0].Value = "合计";
                    this.DataGrid.Rows[rowIndex2].Cells[j + 1].Value = this.WeekdayTotals[j].ToString();
                }
                // Counts above 0 in the seven day columns are shown in blue, so empty time slots
                // stand out. The false argument keeps the colour on the cell only.
                ConditionalFormattingObject item = new ConditionalFormattingObject("Green, applied to cells only", ConditionTypes.Greater, "0", "", false);
                item.CellForeColor = Color.Blue;
                this.DataGrid.Columns["column2"].ConditionalFormattingObjectList.Add(item);
                this.DataGrid.Columns["column3"].ConditionalFormattingObjectList.Add(item);
                this.DataGrid.Columns["column4"].ConditionalFormattingObjectList.Add(item);
                this.DataGrid.Columns["column5"].ConditionalFormattingObjectList.Add(item);
                this.DataGrid.Columns["column6"].ConditionalFormattingObjectList.Add(item);
                this.DataGrid.Columns["column7"].ConditionalFormattingObjectList.Add(item);
                this.DataGrid.Columns["column8"].ConditionalFormattingObjectList.Add(item);
                // The five Contains rules turn the hour label in column1 red when it contains the
                // given text. Labels match as substrings, so "14:00-15:00" matches "15" and
                // "19:00-20:00" matches "20". Together the rules mark rows 14-17 and 19-21. Like
                // the other rules here, they are added again on every call.
                ConditionalFormattingObject item2 = new ConditionalFormattingObject();
                item2.ConditionType = ConditionTypes.Contains;
                item2.TValue1 = "20";
                item2.CellForeColor = Color.Red;
                this.DataGrid.Columns["column1"].ConditionalFormattingObjectList.Add(item2);
                ConditionalFormattingObject item3 = new ConditionalFormattingObject();
                item3.ConditionType = ConditionTypes.Contains;
                item3.TValue1 = "21";
                item3.CellForeColor = Color.Red;
                this.DataGrid.Columns["column1"].ConditionalFormattingObjectList.Add(item3);
                ConditionalFormattingObject item4 = new ConditionalFormattingObject();
                item4.ConditionType = ConditionTypes.Contains;
                item4.TValue1 = "15";
                item4.CellForeColor = Color.Red;
                this.DataGrid.Columns["column1"].ConditionalFormattingObjectList.Add(item4);
                ConditionalFormattingObject item5 = new ConditionalFormattingObject();
                item5.ConditionType = ConditionTypes.Contains;
                item5.TValue1 = "16";
                item5.CellForeColor = Color.Red;
                this.DataGrid.Columns["column1"].ConditionalFormattingObjectList.Add(item5);
                ConditionalFormattingObject item6 = new ConditionalFormattingObject();
                item6.ConditionType = ConditionTypes.Contains;
                item6.TValue1 = "17";
                item6.CellForeColor = Color.Red;
                this.DataGrid.Columns["column1"].ConditionalFormattingObjectList.Add(item6);
                // Progress reaches the full BBNum only after the grid and its formatting are done.
                this.Invoke(method, new object[]
				{
					ConvertHelper.GetInteger(this.ShopInfo.BBNum)
				});
            }
            catch
            {
            }
        }
        /// <summary>
        /// Starts the title check on a background thread. Both filters are set to index 0 first, so
        /// skbCK_Click shows every row until the user picks a filter.
        /// </summary>
        private void StartTitleCheck()
        {
            // Index 0 is the unfiltered choice in skbCK_Click.
            this.SingleWordComboBox.SelectedIndex = 0;
            this.CdComboBox.SelectedIndex = 0;
            // IsBackground lets the application close without waiting for the thread to finish.
            Thread thread = new Thread(new ThreadStart(this.RunTitleCheckWorker));
            thread.IsBackground = true;
            thread.Start();
        }
        /// <summary>
        /// Runs on the worker thread. Each grid change and each progress update goes through
        /// Invoke, which waits until the UI thread has run it, so rows are added in ItemList order.
        /// </summary>
        private void RunTitleCheckWorker()
        {
            RadForm1.ProgressUpdater progress = new RadForm1.ProgressUpdater(this.UpdateItemProgress);
            this.Invoke(progress, new object[]
			{
				0
			});
            // The item count is read once, so items added to ItemList after this point are not
            // checked in this run.
            int count = this.ItemList.Count;
            // These collections are cleared on the UI thread through Invoke, and TitleCheckItems is not
            // guarded against a filter click running at the same time.
            this.Invoke(new MethodInvoker(delegate
            {
                this.TitleCheckItems.Clear();
                this.TitleCheckGrid.Rows.Clear();
            }));
            // One Invoke is made per item, so the grid grows one row at a time while the form
            // stays responsive.
            for (int i = 0; i < count; i++)
            {
                RadForm1.BaobeiHandler addRow = new RadForm1.BaobeiHandler(this.AddTitleCheckRow);
                this.Invoke(addRow, new object[]
				{
					this.ItemList[i]
				});
                try
                {
                    object[] args = new object[1];
                    // The bar value is read on the worker thread and raised by one per item,
                    // starting from the 0 set above. Any error is swallowed so the loop goes on.
                    args[0] = this.ItemProgressBar.Value1 + 1;
                    this.Invoke(progress, args);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Runs on the UI thread for one item. It adds a grid row and a matching ItemTitleInfo,
        /// flagging the title's length in cell 4, whether it has no separators in cell 5, and a
        /// duplicate title in cell 6.
        /// </summary>
        private void AddTitleCheckRow(ItemInfo item)
        {
            try
            {
                // The ItemTitleInfo is added to TitleCheckItems only if every step below succeeds.
                // skbCK_Click rebuilds the grid from this list.
                ItemTitleInfo btjc = new ItemTitleInfo();
                btjc.bbName = item.BBName;
                btjc.bbid = item.BBId;
                // Cell 0 holds the 1-based row number. Cells 2 and 3 hold the ID and the title.
                int rowIndex = this.TitleCheckGrid.RowCount;
                this.TitleCheckGrid.RowCount++;
                this.TitleCheckGrid.Rows[rowIndex].Cells[0].Value = rowIndex + 1;
                this.TitleCheckGrid.Rows[rowIndex].Cells[3].Value = item.BBName;
                this.TitleCheckGrid.Rows[rowIndex].Cells[2].Value = item.BBId;
                // The thumbnail is shown only if ImageFolder + BBId + ".jpg" exists. Otherwise
                // cell 1 stays empty.
                if (File.Exists(this.ImageFolder + item.BBId + ".jpg"))
                {
                    this.TitleCheckGrid.Rows[rowIndex].Cells[1].Value = PictureFromFile(this.ImageFolder + item.BBId + ".jpg");
                }
                // Only rows before the new one are checked. The first earlier row with an
                // identical title is marked "有", not the new row, and the search stops there.
                for (int i = 0; i < rowIndex; i++)
                {
                    if (this.TitleCheckGrid.Rows[i].Cells[3].Value.ToString() == item.BBName)
                    {
                        this.TitleCheckGrid.Rows[i].Cells[6].Value = "有";
                        // Marking TitleCheckItems[i] relies on list index i matching grid row i.
                        // This holds because both are cleared together and each run appends to
                        // both in the same order.
                        this.TitleCheckItems[i].bbbool = "有";
                        break;
                    }
                }
                // This is a GB2312 byte count, not a
                // character count. A Chinese character counts as 2 bytes, so fewer
                // than 30 CJK characters gives "否", which means the title is too short.
                if (Encoding.GetEncoding("gb2312").GetBytes(item.BBName.Trim()).Length < 60)
                {
                    this.TitleCheckGrid.Rows[rowIndex].Cells[4].Value = "否";
                    btjc.bbCD = "否";
                }
                else
                {
                    this.TitleCheckGrid.Rows[rowIndex].Cells[4].Value = "是";
                    btjc.bbCD = "是";
                }
                // Splits on an ASCII space, "!" and the full-width "！", dropping empty pieces. For
                // example "a b!c" gives 3 pieces and "abc" gives 1.
                string[] array = item.BBName.Split(new string[]
				{
					" ",
					"!",
					"！"
				}, StringSplitOptions.RemoveEmptyEntries);
                // A title that stays as one piece, with no separators, gets "是" in cell 5. Any
                // title with two or more pieces gets "否".
                if (array.Length == 1)
                {
                    this.TitleCheckGrid.Rows[rowIndex].Cells[5].Value = "是";
                    btjc.bbYK = "是";
                }
                else
                {
                    this.TitleCheckGrid.Rows[rowIndex].Cells[5].Value = "否";
                    btjc.bbYK = "否";
                }
                this.TitleCheckItems.Add(btjc);
                // The check on column4's rule count makes the three colour rules get added only
                // once per grid, on the first row, even across repeated runs.
                if (this.TitleCheckGrid.Columns["column4"].ConditionalFormattingObjectList.Count == 0)
                {
                    this.AddTitleCheckFormatting();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Adds three cell-only red rules to the title grid: "否" in column4, "是" in column5 and "有"
        /// in column6.
        /// </summary>
        private void AddTitleCheckFormatting()
        {
            ConditionalFormattingObject item = new ConditionalFormattingObject("Green, applied to cells only", ConditionTypes.Equal, "否", "", false);
            item.CellForeColor = Color.Red;
            this.TitleCheckGrid.Columns["column4"].ConditionalFormattingObjectList.Add(item);
            ConditionalFormattingObject item2 = new ConditionalFormattingObject("Green, applied to cells only", ConditionTypes.Equal, "是", "", false);
            item2.CellForeColor = Color.Red;
            this.TitleCheckGrid.Columns["column5"].ConditionalFormattingObjectList.Add(item2);
            ConditionalFormattingObject item3 = new ConditionalFormattingObject("Green, applied to cells only", ConditionTypes.Equal, "有", "", false);
            item3.CellForeColor = Color.Red;
            this.TitleCheckGrid.Columns["column6"].ConditionalFormattingObjectList.Add(item3);
        }
        /// <summary>
        /// Rebuilds TitleCheckGrid from TitleCheckItems using the two filter combos. Index 0 on a
        /// combo means no filter, and any other choice keeps items whose stored flag equals the
        /// combo's Text. Rows are renumbered from 1 in the filtered view.
        /// </summary>
        private void skbCK_Click(object sender, EventArgs e)
        {
            try
            {
                // While the sync button shows "正在同步", the grid is left as it is and only a message
                // is shown.
                if (this.SyncButton.Text == "正在同步")
                {
                    MessageBox.Show("正在同步数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Clearing first means each click replaces the view instead of adding to it.
                    this.TitleCheckGrid.Rows.Clear();
                    // Both combos at index 0 lists every stored item. Each row has its own try, so
                    // one failing row does not stop the rest.
                    if (this.CdComboBox.SelectedIndex == 0 && this.SingleWordComboBox.SelectedIndex == 0)
                    {
                        int count = this.TitleCheckItems.Count;
                        for (int i = 0; i < count; i++)
                        {
                            try
                            {
                                int rowIndex = this.TitleCheckGrid.RowCount;
                                this.TitleCheckGrid.RowCount++;
                                this.TitleCheckGrid.Rows[rowIndex].Cells[0].Value = rowIndex + 1;
                                this.TitleCheckGrid.Rows[rowIndex].Cells[3].Value = this.TitleCheckItems[i].bbName;
                                this.TitleCheckGrid.Rows[rowIndex].Cells[2].Value = this.TitleCheckItems[i].bbid;
                                this.TitleCheckGrid.Rows[rowIndex].Cells[4].Value = this.TitleCheckItems[i].bbCD;
                                if (File.Exists(this.ImageFolder + this.TitleCheckItems[i].bbid + ".jpg"))
                                {
                                    this.TitleCheckGrid.Rows[rowIndex].Cells[1].Value = PictureFromFile(this.ImageFolder + this.TitleCheckItems[i].bbid + ".jpg");
                                }
                                this.TitleCheckGrid.Rows[rowIndex].Cells[5].Value = this.TitleCheckItems[i].bbYK;
                                if (this.TitleCheckItems[i].bbbool == "有")
                                {
                                    this.TitleCheckGrid.Rows[rowIndex].Cells[6].Value = "有";
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        // When both filters are set, an item must match both texts. In the
                        // filtered branches an exception goes to the outer catch and stops the
                        // rest of the rebuild.
                        if (this.CdComboBox.SelectedIndex != 0 && this.SingleWordComboBox.SelectedIndex != 0)
                        {
                            int count2 = this.TitleCheckItems.Count;
                            for (int i = 0; i < count2; i++)
                            {
                                // The comparison is exact, so the combo item text must be exactly
                                // "是" or "否" to match what AddTitleCheckRow stored.
                                if (this.TitleCheckItems[i].bbCD == this.CdComboBox.Text && this.TitleCheckItems[i].bbYK == this.SingleWordComboBox.Text)
                                {
                                    int rowIndex = this.TitleCheckGrid.RowCount;
                                    this.TitleCheckGrid.RowCount++;
                                    this.TitleCheckGrid.Rows[rowIndex].Cells[0].Value = rowIndex + 1;
                                    this.TitleCheckGrid.Rows[rowIndex].Cells[3].Value = this.TitleCheckItems[i].bbName;
                                    this.TitleCheckGrid.Rows[rowIndex].Cells[2].Value = this.TitleCheckItems[i].bbid;
                                    this.TitleCheckGrid.Rows[rowIndex].Cells[4].Value = this.TitleCheckItems[i].bbCD;
                                    if (File.Exists(this.ImageFolder + this.TitleCheckItems[i].bbid + ".jpg"))
                                    {
                                        this.TitleCheckGrid.Rows[rowIndex].Cells[1].Value = PictureFromFile(this.ImageFolder + this.TitleCheckItems[i].bbid + ".jpg");
                                    }
                                    this.TitleCheckGrid.Rows[rowIndex].Cells[5].Value = this.TitleCheckItems[i].bbYK;
                                    if (this.TitleCheckItems[i].bbbool == "有") this.TitleCheckGrid.Rows[rowIndex].Cells[6].Value = "有";
                                }
                            }
                        }
                        else
                        {
                            // Exactly one combo is non-zero here, so only one of the two loops
                            // below adds rows.
                            if (this.CdComboBox.SelectedIndex != 0)
                            {
                                int count3 = this.TitleCheckItems.Count;
                                for (int i = 0; i < count3; i++)
                                {
                                    if (!(this.TitleCheckItems[i].bbCD != this.CdComboBox.Text))
                                    {
                                        int rowIndex = this.TitleCheckGrid.RowCount;
                                        this.TitleCheckGrid.RowCount++;
                                        this.TitleCheckGrid.Rows[rowIndex].Cells[0].Value = rowIndex + 1;
                                        this.TitleCheckGrid.Rows[rowIndex].Cells[3].Value = this.TitleCheckItems[i].bbName;
                                        this.TitleCheckGrid.Rows[rowIndex].Cells[2].Value = this.TitleCheckItems[i].bbid;
                                        this.TitleCheckGrid.Rows[rowIndex].Cells[4].Value = this.TitleCheckItems[i].bbCD;
                                        if (File.Exists(this.ImageFolder + this.TitleCheckItems[i].bbid + ".jpg"))
                                        {
                                            this.TitleCheckGrid.Rows[rowIndex].Cells[1].Value = PictureFromFile(this.ImageFolder + this.TitleCheckItems[i].bbid + ".jpg");
                                        }
                                        this.TitleCheckGrid.Rows[rowIndex].Cells[5].Value = this.TitleCheckItems[i].bbYK;
                                        if (this.TitleCheckItems[i].bbbool == "有")
                                        {
                                            this.TitleCheckGrid.Rows[rowIndex].Cells[6].Value = "有";
                                        }
                                    }
                                }
                            }
                            // The single-word filter compares bbYK, the value stored from the
                            // separator split, with the combo text.
                            if (this.SingleWordComboBox.SelectedIndex != 0)
                            {
                                int count4 = this.TitleCheckItems.Count;
                                for (int i = 0; i < count4; i++)
                                {
                                    if (!(this.TitleCheckItems[i].bbYK != this.SingleWordComboBox.Text))
                                    {
                                        int rowIndex = this.TitleCheckGrid.RowCount;
                                        this.TitleCheckGrid.RowCount++;
                                        this.TitleCheckGrid.Rows[rowIndex].Cells[0].Value = rowIndex + 1;
                                        this.TitleCheckGrid.Rows[rowIndex].Cells[3].Value = this.TitleCheckItems[i].bbName;
                                        this.TitleCheckGrid.Rows[rowIndex].Cells[2].Value = this.TitleCheckItems[i].bbid;
                                        this.TitleCheckGrid.Rows[rowIndex].Cells[4].Value = this.TitleCheckItems[i].bbCD;
                                        if (File.Exists(this.ImageFolder + this.TitleCheckItems[i].bbid + ".jpg"))
                                        {
                                            this.TitleCheckGrid.Rows[rowIndex].Cells[1].Value = PictureFromFile(this.ImageFolder + this.TitleCheckItems[i].bbid + ".jpg");
                                        }
                                        this.TitleCheckGrid.Rows[rowIndex].Cells[5].Value = this.TitleCheckItems[i].bbYK;
                                        if (this.TitleCheckItems[i].bbbool == "有") this.TitleCheckGrid.Rows[rowIndex].Cells[6].Value = "有";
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

        /// <summary>
        /// Starts the listing check on a background thread after setting its three filter combos to
        /// index 0. For a shop of type "C店", grid column 4 is hidden and the position filter is
        /// disabled. AddNewListingRow fills that column only for "商城".
        /// </summary>
        private void StartNewListingCheck()
        {
            this.ListingStatusComboBox.SelectedIndex = 0;
            this.PositionComboBox.SelectedIndex = 0;
            this.ValidityComboBox.SelectedIndex = 0;
            if (this.ShopInfo.DPLX == "C店")
            {
                this.AttributeCheckGrid.Columns[4].IsVisible = false;
                this.PositionComboBox.Enabled = false;
            }
            // This follows the same thread pattern as StartTitleCheck, with IsBackground so the
            // thread does not keep the application open.
            Thread thread = new Thread(new ThreadStart(this.RunNewListingWorker));
            thread.IsBackground = true;
            thread.Start();
        }
        /// <summary>
        /// Worker for the listing check. It clears NewListingItems and the grid on the UI thread,
        /// then sends each item to AddNewListingRow through a blocking Invoke.
        /// </summary>
        private void RunNewListingWorker()
        {
            RadForm1.ProgressUpdater progress = new RadForm1.ProgressUpdater(this.UpdateItemProgress);
            this.Invoke(progress, new object[]
			{
				0
			});
            int count = this.ItemList.Count;
            this.Invoke(new MethodInvoker(delegate
            {
                this.NewListingItems.Clear();
                this.AttributeCheckGrid.Rows.Clear();
            }));
            // The count was read before clearing, so the loop covers ItemList as it was at the
            // start.
            for (int i = 0; i < count; i++)
            {
                RadForm1.BaobeiItemHandler addRow = new RadForm1.BaobeiItemHandler(this.AddNewListingRow);
                this.Invoke(addRow, new object[]
				{
					this.ItemList[i]
				});
                object[] args = new object[1];
                // Unlike the title worker, this progress step has no try, so an exception here
                // ends the thread's loop.
                args[0] = this.ItemProgressBar.Value1 + 1;
                this.Invoke(progress, args);
            }
        }
        /// <summary>
        /// Runs on the UI thread for one item. It adds a row to AttributeCheckGrid and a matching
        /// ListingPosition to NewListingItems. Any exception drops the item from the list, but the
        /// row may already be on the grid.
        /// </summary>
        private void AddNewListingRow(ItemInfo item)
        {
            try
            {
                ListingPosition sxjc = new ListingPosition();
                int rowIndex = this.AttributeCheckGrid.RowCount;
                // Cells are 0 for the row number, 1 for the image, 2 for the title, 3 for CCTJ, 4
                // for the cleaned proName, 5 for Extra, 6 for SYdate and 7 for the ID.
                this.AttributeCheckGrid.RowCount = rowIndex + 1;
                this.AttributeCheckGrid.Rows[rowIndex].Cells[0].Value = rowIndex + 1;
                this.AttributeCheckGrid.Rows[rowIndex].Cells[2].Value = item.BBName;
                this.AttributeCheckGrid.Rows[rowIndex].Cells[7].Value = item.BBId;
                this.AttributeCheckGrid.Rows[rowIndex].Cells[3].Value = item.CCTJ;
                // Cell 4 and SXWZ are filled only for a "商城" shop. For other types SXWZ is left
                // unset and the column is hidden by StartNewListingCheck for "C店".
                if (this.ShopInfo.DPLX == "商城")
                {
                    if (item.proName != null)
                    {
                        // Removes every "其他" and turns each full-width colon into a space. For
                        // example "A：B其他" becomes "A B". A null proName gives an empty string
                        // instead.
                        this.AttributeCheckGrid.Rows[rowIndex].Cells[4].Value = item.proName.Replace("其他", "").Replace("：", " ");
                        sxjc.SXWZ = this.AttributeCheckGrid.Rows[rowIndex].Cells[4].Value.ToString();
                    }
                    else
                    {
                        this.AttributeCheckGrid.Rows[rowIndex].Cells[4].Value = "";
                        sxjc.SXWZ = "";
                    }
                }
                // The thumbnail comes from the same ImageFolder + BBId + ".jpg" path used by the
                // title check.
                if (File.Exists(this.ImageFolder + item.BBId + ".jpg"))
                {
                    this.AttributeCheckGrid.Rows[rowIndex].Cells[1].Value = PictureFromFile(this.ImageFolder + item.BBId + ".jpg");
                }
                // The same Extra and SYdate values are stored in the grid and in ListingPosition
                // (YXQ and SYSJ), so a view rebuilt from the list shows the same data.
                this.AttributeCheckGrid.Rows[rowIndex].Cells[5].Value = item.Extra;
                this.AttributeCheckGrid.Rows[rowIndex].Cells[6].Value = item.SYdate;
                sxjc.bbName = item.BBName;
                sxjc.FTJ = item.CCTJ;
                sxjc.SYSJ = item.SYdate;
                sxjc.YXQ = item.Extra;
                sxjc.bbID = item.BBId;
                // The item is appended only after the row is filled, keeping list order the same
                // as grid order.
                this.NewListingItems.Add(sxjc);
                // An empty rule list on column3 means this is the first row, so the red "否" cell
                // rule is added only once per grid.
                if (this.AttributeCheckGrid.Columns["column3"].ConditionalFormattingObjectList.Count == 0)
                {
                    ConditionalFormattingObject formatting = new ConditionalFormattingObject("Green, applied to cells only", ConditionTypes.Equal, "否", "", false);
                    formatting.CellForeColor = Color.Red;
                    this.AttributeCheckGrid.Columns["column3"].ConditionalFormattingObjectList.Add(formatting);
                }
            }
            catch
            {
            }
        }
    }
}
