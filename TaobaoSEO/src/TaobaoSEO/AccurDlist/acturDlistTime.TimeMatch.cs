/*
 * Runs a three-step workflow on this control: choose keywords and peak hours, count how many
 * ranked items fall into each weekday and quarter-hour slot, then suggest up to five free slots
 * and export them. The scan click packs the keywords and hours into one string and passes it to
 * RunSlotScan on a background thread. RunSlotScan uses Invoke to run ChuliSjd and then ChuliGjc on
 * the UI thread, which build and fill keywordTimeGrid. timeCounts maps each slot label to its grid
 * row and is rebuilt, with currentKeywordIndex, before each scan. The match click turns empty grid
 * cells into PpTime candidates, and PpGoodTime filters them against timeSlotMap and the item's own
 * weekday and end time. Button captions act as busy flags, and each worker restores its caption
 * when it ends.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using YingLuo.Common;
using Telerik.WinControls.UI;
using System.Drawing;
using UserClassLibrary;
using TaobaoSEO.AccurDlist;

namespace TaobaoSEO.AccurDlist
{
    public partial class acturDlistTime : System.Windows.Forms.UserControl
    {
        #region 卡时间点

        /// <summary>
        /// 卡时间点，获取可卡时间
        /// </summary>
        private void radBtn_GjcKwSj_Click(object sender, EventArgs e)
        {
            // gjc collects each confirmed keyword followed by the "&*&" separator, so a non-empty
            // value always ends with that separator; RunSlotScan relies on this to split keywords
            // from hours at the last separator.
            String gjc = "";
            #region 关键词

            // Each of the five keyword blocks below applies the same rule: a visible, ticked
            // keyword counts only if some tab in radTabStrip6 has exactly its text and that tab's
            // grid already holds rows. A tab name that appears twice adds the keyword twice.
            if (this.keywordCheckBox1.Visible && this.keywordCheckBox1.Checked)
            {
                string value = this.keywordCheckBox1.Text;
                bool zt = false;
                for (int j = 0; j < this.radTabStrip6.Items.Count; j++)
                {
                    // The cast assumes every tab's first content control is a RadGridView, and it
                    // runs for every tab, not only the matching one.
                    RadGridView dgv = (RadGridView)((TabItem)this.radTabStrip6.Items[j]).ContentPanel.Controls[0];
                    if (this.radTabStrip6.Items[j].Text == value && dgv.Rows.Count > 0)
                    {
                        gjc += value + "&*&";
                        zt = true;
                    }
                }
                // A ticked keyword with no filled ranking tab stops the whole scan and sends the
                // user to the third tab of radTabStrip10 (index 2) to fetch the ranking first.
                if (zt == false)
                {
                    MessageBox.Show("所选关键词“" + value + "”暂未获取排名列表，请先为其获取排名列表！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.radTabStrip10.SelectedTab = this.radTabStrip10.Items[2];
                    return;
                }
            }
            if (this.keywordCheckBox2.Visible && this.keywordCheckBox2.Checked)
            {
                string value = this.keywordCheckBox2.Text;
                bool zt = false;
                for (int j = 0; j < this.radTabStrip6.Items.Count; j++)
                {
                    RadGridView dgv = (RadGridView)((TabItem)this.radTabStrip6.Items[j]).ContentPanel.Controls[0];
                    if (this.radTabStrip6.Items[j].Text == value && dgv.Rows.Count > 0)
                    {
                        gjc += value + "&*&";
                        zt = true;
                    }
                }
                if (zt == false)
                {
                    MessageBox.Show("所选关键词“" + value + "”暂未获取排名列表，请先为其获取排名列表！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.radTabStrip10.SelectedTab = this.radTabStrip10.Items[2];
                    return;
                }
            }
            if (this.keywordCheckBox3.Visible && this.keywordCheckBox3.Checked)
            {
                string value = this.keywordCheckBox3.Text;
                bool zt = false;
                for (int j = 0; j < this.radTabStrip6.Items.Count; j++)
                {
                    RadGridView dgv = (RadGridView)((TabItem)this.radTabStrip6.Items[j]).ContentPanel.Controls[0];
                    if (this.radTabStrip6.Items[j].Text == value && dgv.Rows.Count > 0)
                    {
                        gjc += value + "&*&";
                        zt = true;
                    }
                }
                if (zt == false)
                {
                    MessageBox.Show("所选关键词“" + value + "”暂未获取排名列表，请先为其获取排名列表！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.radTabStrip10.SelectedTab = this.radTabStrip10.Items[2];
                    return;
                }
            }    
            if (this.keywordCheckBox4.Visible && this.keywordCheckBox4.Checked)
            {
                string value = this.keywordCheckBox4.Text;
                bool zt = false;
                for (int j = 0; j < this.radTabStrip6.Items.Count; j++)
                {
                    RadGridView dgv = (RadGridView)((TabItem)this.radTabStrip6.Items[j]).ContentPanel.Controls[0];
                    if (this.radTabStrip6.Items[j].Text == value && dgv.Rows.Count > 0)
                    {
                        gjc += value + "&*&";
                        zt = true;
                    }
                }
                if (zt == false)
                {
                    MessageBox.Show("所选关键词“" + value + "”暂未获取排名列表，请先为其获取排名列表！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.radTabStrip10.SelectedTab = this.radTabStrip10.Items[2];
                    return;
                }
            }
            if (this.keywordCheckBox5.Visible && this.keywordCheckBox5.Checked)
            {
                string value = this.keywordCheckBox5.Text;
                bool zt = false;
                for (int j = 0; j < this.radTabStrip6.Items.Count; j++)
                {
                    RadGridView dgv = (RadGridView)((TabItem)this.radTabStrip6.Items[j]).ContentPanel.Controls[0];
                    if (this.radTabStrip6.Items[j].Text == value && dgv.Rows.Count > 0)
                    {
                        gjc += value + "&*&";
                        zt = true;
                    }
                }
                if (zt == false)
                {
                    MessageBox.Show("所选关键词“" + value + "”暂未获取排名列表，请先为其获取排名列表！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.radTabStrip10.SelectedTab = this.radTabStrip10.Items[2];
                    return;
                }
            }
            #endregion
            // Reached when no keyword box is both visible and ticked.
            if (gjc == "")
            {
                MessageBox.Show("请选择关键词并获取排名列表！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.radTabStrip10.SelectedTab = this.radTabStrip10.Items[2];
                return;
            }
            
            //选择的时间点
            String gfSjd = "";
            // Each of the 24 hour boxes adds its zero-based hour in brackets, e.g. ticking boxes 1
            // and 10 gives "[0],[9],". The brackets let ChuliSjd search with IndexOf without "[1]"
            // matching inside "[10]".
            if (this.txt_sj_1.Checked)
                gfSjd += "[0],";
            if (this.txt_sj_2.Checked)
                gfSjd += "[1],";
            if (this.txt_sj_3.Checked)
                gfSjd += "[2],";
            if (this.txt_sj_4.Checked)
                gfSjd += "[3],";
            if (this.txt_sj_5.Checked)
                gfSjd += "[4],";
            if (this.txt_sj_6.Checked)
                gfSjd += "[5],";
            if (this.txt_sj_7.Checked)
                gfSjd += "[6],";
            if (this.txt_sj_8.Checked)
                gfSjd += "[7],";
            if (this.txt_sj_9.Checked)
                gfSjd += "[8],";
            if (this.txt_sj_10.Checked)
                gfSjd += "[9],";
            if (this.txt_sj_11.Checked)
                gfSjd += "[10],";
            if (this.txt_sj_12.Checked)
                gfSjd += "[11],";
            if (this.txt_sj_13.Checked)
                gfSjd += "[12],";
            if (this.txt_sj_14.Checked)
                gfSjd += "[13],";
            if (this.txt_sj_15.Checked)
                gfSjd += "[14],";
            if (this.txt_sj_16.Checked)
                gfSjd += "[15],";
            if (this.txt_sj_17.Checked)
                gfSjd += "[16],";
            if (this.txt_sj_18.Checked)
                gfSjd += "[17],";
            if (this.txt_sj_19.Checked)
                gfSjd += "[18],";
            if (this.txt_sj_20.Checked)
                gfSjd += "[19],";
            if (this.txt_sj_21.Checked)
                gfSjd += "[20],";
            if (this.txt_sj_22.Checked)
                gfSjd += "[21],";
            if (this.txt_sj_23.Checked)
                gfSjd += "[22],";
            if (this.txt_sj_24.Checked)
                gfSjd += "[23],";
            // With no hour selected there would be no grid rows to fill, so the user is sent to
            // the fourth tab (index 3).
            if (gfSjd == "")
            {
                MessageBox.Show("请先选择高峰时间段！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.radTabStrip10.SelectedTab = this.radTabStrip10.Items[3];
                return;
            }
            // Drops the trailing comma; for boxes 1 and 10 this leaves "[0],[9]".
            gfSjd = gfSjd.TrimEnd(',');            

            // The caption doubles as a busy flag: while it shows the running text, another click
            // does nothing. ResetKeywordButton restores it when the worker ends.
            if (this.radBtn_GjcKwSj.Text == "卡位空白时间")
            {
                this.radBtn_GjcKwSj.Text = "卡位中......";
                // Grid rows, the row counter and the label-to-row dictionary are reset together.
                // BangdTable uses Dictionary.Add, which would throw on labels left from an earlier
                // scan, and the counter starts at -1 so the first row index is 0.
                keywordTimeGrid.Rows.Clear();
                currentKeywordIndex = -1;
                timeCounts = new Dictionary<string, int>();
                Thread t1 = new Thread(new ParameterizedThreadStart(RunSlotScan));
                t1.IsBackground = true;
                // Keywords and hours travel as one string: "A&*&B&*&" plus "[0],[9]" gives
                // "A&*&B&*&[0],[9]", which RunSlotScan splits at the last separator.
                t1.Start(gjc + gfSjd);
            }
        }
        /// <summary>
        /// 获取可卡时间操作完绑定时间点表格
        /// </summary>
        /// <param name="gfSjd"></param>
        public void ChuliSjd(String gfSjd)
        {
            // Hours are handled in ascending order whatever their order in the string, so grid
            // rows run from the earliest selected hour to the latest, four rows per hour.
            if (gfSjd.IndexOf("[0]") > -1)
                BangdTable(0);
            if (gfSjd.IndexOf("[1]") > -1)
                BangdTable(1);
            if (gfSjd.IndexOf("[2]") > -1)
                BangdTable(2);
            if (gfSjd.IndexOf("[3]") > -1)
                BangdTable(3);
            if (gfSjd.IndexOf("[4]") > -1)
                BangdTable(4);
            if (gfSjd.IndexOf("[5]") > -1)
                BangdTable(5);
            if (gfSjd.IndexOf("[6]") > -1)
                BangdTable(6);
            if (gfSjd.IndexOf("[7]") > -1)
                BangdTable(7);
            if (gfSjd.IndexOf("[8]") > -1)
                BangdTable(8);
            if (gfSjd.IndexOf("[9]") > -1)
                BangdTable(9);
            if (gfSjd.IndexOf("[10]") > -1)
                BangdTable(10);
            if (gfSjd.IndexOf("[11]") > -1)
                BangdTable(11);
            if (gfSjd.IndexOf("[12]") > -1)
                BangdTable(12);
            if (gfSjd.IndexOf("[13]") > -1)
                BangdTable(13);
            if (gfSjd.IndexOf("[14]") > -1)
                BangdTable(14);
            if (gfSjd.IndexOf("[15]") > -1)
                BangdTable(15);
            if (gfSjd.IndexOf("[16]") > -1)
                BangdTable(16);
            if (gfSjd.IndexOf("[17]") > -1)
                BangdTable(17);
            if (gfSjd.IndexOf("[18]") > -1)
                BangdTable(18);
            if (gfSjd.IndexOf("[19]") > -1)
                BangdTable(19);
            if (gfSjd.IndexOf("[20]") > -1)
                BangdTable(20);
            if (gfSjd.IndexOf("[21]") > -1)
                BangdTable(21);
            if (gfSjd.IndexOf("[22]") > -1)
                BangdTable(22);
            if (gfSjd.IndexOf("[23]") > -1)
                BangdTable(23);
            // Appends one grid row per slot label, in the order the keys are enumerated. ChuliGjc
            // later addresses rows by the index stored for each label, so the row at that index
            // must carry that label in cell 0.
            if (timeCounts != null && timeCounts.Count > 0)
            {
                foreach (var item in timeCounts.Keys)
                {
                    int index=keywordTimeGrid.RowCount;
                    // Raising RowCount by one adds an empty row whose index equals the previous
                    // count.
                    keywordTimeGrid.RowCount = keywordTimeGrid.RowCount + 1;
                    keywordTimeGrid.Rows[index].Cells[0].Value = item;
                }
            }
        }
        //设置单元格字体
        private void dgv_KwSjd_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Runs as each cell is formatted and gives it the named face at 10 points.
            e.CellElement.Font = new Font("宋体", 10F);
        }
        /// <summary>
        /// Registers the four quarter-hour labels of hour sz, each with the next row index taken
        /// from currentKeywordIndex. With the counter at -1 and sz = 9, it stores 9:00-9:15→0,
        /// 9:15-9:30→1, 9:30-9:45→2 and 9:45-10:00→3. Hour 23 ends with the label 23:45-24:00.
        /// Hours are not zero-padded, which matches the labels ChuliGjc builds from DateTime.Hour.
        /// Calling it twice for the same hour on one dictionary throws on the duplicate key.
        /// </summary>
        public void BangdTable(int sz)
        {
            currentKeywordIndex = currentKeywordIndex + 1;
            timeCounts.Add(sz.ToString() + ":00-" + sz.ToString() + ":15", currentKeywordIndex);
            currentKeywordIndex = currentKeywordIndex + 1;
            timeCounts.Add(sz.ToString() + ":15-" + sz.ToString() + ":30", currentKeywordIndex);
            currentKeywordIndex = currentKeywordIndex + 1;
            timeCounts.Add(sz.ToString() + ":30-" + sz.ToString() + ":45", currentKeywordIndex);
            currentKeywordIndex = currentKeywordIndex + 1;
            timeCounts.Add(sz.ToString() + ":45-" + (sz + 1).ToString() + ":00", currentKeywordIndex);
        }

        /// <summary>
        /// For each confirmed keyword, counts the ranked rows that fall into each weekday and
        /// selected quarter-hour slot, and writes the tally into keywordTimeGrid as text such as
        /// "3个宝贝". Counts from all keywords add up in the same cells. It runs on the UI thread
        /// through RunSlotScan and needs ChuliSjd to have built timeCounts and the matching rows
        /// first.
        /// </summary>
        public void ChuliGjc(String cxGjc)
        {
            String[] cxGjcArray = new string[] {  };
            // A string without the separator is treated as a single keyword. RunSlotScan has
            // already removed the trailing separator, so "A&*&B" splits into two names with no
            // empty entry.
            if (cxGjc.IndexOf("&*&") > -1)
                cxGjcArray = cxGjc.Split(new string[] { "&*&" }, StringSplitOptions.None);
            else
                cxGjcArray = new string[] { cxGjc };
            for (int index = 0; index < cxGjcArray.Length; index++)
            {
                for (int j = 0; j < this.radTabStrip6.Items.Count; j++)
                {
                    RadGridView dgv = (RadGridView)((TabItem)this.radTabStrip6.Items[j]).ContentPanel.Controls[0];
                    if (this.radTabStrip6.Items[j].Text == cxGjcArray[index] && dgv.Rows.Count > 0)
                    {
                        for (int jj = 0; jj < dgv.Rows.Count; jj++)
                        {
                            // column9 holds a weekday name and column10 a date-time; rows missing
                            // either are skipped.
                            string tbBbId = ConvertHelper.GetString(dgv.Rows[jj].Cells["column9"].Value);
                            string bbGx = ConvertHelper.GetString(dgv.Rows[jj].Cells["column10"].Value);
                            if (tbBbId != "" && bbGx != "")
                            {
                                // The weekday number 1 to 7 is also the grid column, since column
                                // 0 holds the slot label. An unrecognised name lands in column 1.
                                int indexZhou = WeekdayToInt(tbBbId);
                                int indexRow = 0;

                                DateTime dt = ConvertHelper.GetDateTime(bbGx);
                                int hour = dt.Hour;
                                int minute = dt.Minute;
                                string keyString = "";
                                // The minute picks one of four labels built the same way
                                // BangdTable builds them: 14:37 gives "14:30-14:45", and 23:50
                                // gives "23:45-24:00".
                                if (minute < 15)
                                    keyString = hour + ":00-" + hour + ":15";
                                if (minute >= 15 && minute < 30) 
                                    keyString = hour + ":15-" + hour + ":30";
                                if (minute >= 30 && minute < 45)
                                    keyString = hour + ":30-" + hour + ":45";
                                if (minute >= 45)
                                    keyString = hour + ":45-" + (hour+1) + ":00";
                                // Times in hours the user did not select have no label in
                                // timeCounts and are ignored.
                                if (timeCounts.ContainsKey(keyString))
                                {
                                    indexRow = timeCounts[keyString];
                                    //绑定时间表格
                                    string zt = ConvertHelper.GetString(keywordTimeGrid.Rows[indexRow].Cells[indexZhou].Value);
                                    // An empty cell starts at one. Otherwise the number before the
                                    // suffix is parsed and incremented, so "2个宝贝" becomes "3个宝贝".
                                    if(zt == "")
                                        keywordTimeGrid.Rows[indexRow].Cells[indexZhou].Value = "1个宝贝";
                                    else
                                    {
                                        int bs = ConvertHelper.GetInteger(zt.Substring(0, zt.IndexOf("个宝贝")));
                                        bs++;
                                        keywordTimeGrid.Rows[indexRow].Cells[indexZhou].Value = bs+"个宝贝";
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Maps 周一 to 1 through 周日 to 7. Any other text, including an empty string, gives the
        /// default 1.
        /// </summary>
        public int WeekdayToInt(string zhou)
        {
            int dwQsj = 1;
            if (zhou == "周一")
                dwQsj = 1;
            if (zhou == "周二")
                dwQsj = 2;
            if (zhou == "周三")
                dwQsj = 3;
            if (zhou == "周四")
                dwQsj = 4;
            if (zhou == "周五")
                dwQsj = 5;
            if (zhou == "周六")
                dwQsj = 6;
            if (zhou == "周日")
                dwQsj = 7;
            return dwQsj;
        }
        /// <summary>
        /// Restores the scan button's idle caption, which the scan click checks before it starts a
        /// worker. It is invoked on the UI thread at the end of RunSlotScan.
        /// </summary>
        public void ResetKeywordButton()
        {
            this.radBtn_GjcKwSj.Text = "卡位空白时间";
        }

        /// <summary>
        /// Background worker for the scan. It splits its argument at the last "&amp;*&amp;" into
        /// keywords and hours, then uses Invoke to run ChuliSjd and then ChuliGjc on the UI thread.
        /// The order matters because ChuliGjc reads the rows and timeCounts that ChuliSjd creates.
        /// An argument without the separator makes Substring throw, which the empty catch swallows.
        /// </summary>
        public void RunSlotScan(object str)
        {
            try
            {
                string str1 = str.ToString();
                // For "A&*&B&*&[0],[9]" the last separator starts at index 5, so cxGjc is "A&*&B"
                // and gfSjd, taken from index 8, is "[0],[9]".
                String cxGjc = str1.Substring(0, str1.LastIndexOf("&*&"));
                String gfSjd = str1.Substring(str1.LastIndexOf("&*&") + 3);

                DeleChuliSjd dcs = new DeleChuliSjd(ChuliSjd);
                // Invoke blocks this thread until ChuliSjd has finished on the UI thread, so the
                // rows exist before ChuliGjc runs.
                this.Invoke(dcs, gfSjd);

                DeleChuliGjc dcg = new DeleChuliGjc(ChuliGjc);
                this.Invoke(dcg, cxGjc);
            }
            catch { }
            // Placed after the try so the caption is restored even when a step above fails.
            DeleComKwGjc dck = new DeleComKwGjc(ResetKeywordButton);
            this.Invoke(dck);
        }
        #endregion

        #region 匹配最佳下架时间
        /// <summary>
        /// Prepares the matching tab. It requires a filled slot grid, lists the ticked keywords and
        /// shows the item title and id. When both the item's weekday and end date are known, it
        /// appends them and ticks only that weekday's box.
        /// </summary>
        private void radBtn_NextPpJd_Click(object sender, EventArgs e)
        {
            if (keywordTimeGrid.Rows.Count <= 0)
            {
                MessageBox.Show("请先卡位空白时间段！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            list_GtGjc.Items.Clear();
            if (this.keywordCheckBox1.Visible && this.keywordCheckBox1.Checked == true)
                list_GtGjc.Items.Add(keywordCheckBox1.Text);
            if (this.keywordCheckBox2.Visible && this.keywordCheckBox2.Checked == true)
                list_GtGjc.Items.Add(keywordCheckBox2.Text);
            if (this.keywordCheckBox3.Visible && this.keywordCheckBox3.Checked == true)
                list_GtGjc.Items.Add(keywordCheckBox3.Text);
            if (this.keywordCheckBox4.Visible && this.keywordCheckBox4.Checked == true)
                list_GtGjc.Items.Add(keywordCheckBox4.Text);
            if (this.keywordCheckBox5.Visible && this.keywordCheckBox5.Checked == true)
                list_GtGjc.Items.Add(keywordCheckBox5.Text);
            lb_GtBbInfo.Text = "查询宝贝："+ puBbTitle + "  宝贝ID：" + puBbNum;
            // If either value is empty, the weekday boxes keep their current state; an
            // unrecognised bbWeek leaves them unchanged as well.
            if (bbWeek != "" && bbEndDate != "")
            {
                // Only the hour and minute of bbEndDate are shown, e.g. "周三 14:05".
                lb_GtBbInfo.Text = lb_GtBbInfo.Text + "  （下架信息：" + bbWeek + " " + ConvertHelper.GetDateTime(bbEndDate).ToString("HH:mm") + "）";
                if (bbWeek == "周一")
                {
                    this.ck_PpZ1.Checked = true;
                    this.ck_PpZ2.Checked = false;
                    this.ck_PpZ3.Checked = false;
                    this.ck_PpZ4.Checked = false;
                    this.ck_PpZ5.Checked = false;
                    this.ck_PpZ6.Checked = false;
                    this.ck_PpZ7.Checked = false;
                }
                if (bbWeek == "周二")
                {
                    this.ck_PpZ1.Checked = false;
                    this.ck_PpZ2.Checked = true;
                    this.ck_PpZ3.Checked = false;
                    this.ck_PpZ4.Checked = false;
                    this.ck_PpZ5.Checked = false;
                    this.ck_PpZ6.Checked = false;
                    this.ck_PpZ7.Checked = false;
                }
                if (bbWeek == "周三")
                {
                    this.ck_PpZ1.Checked = false;
                    this.ck_PpZ2.Checked = false;
                    this.ck_PpZ3.Checked = true;
                    this.ck_PpZ4.Checked = false;
                    this.ck_PpZ5.Checked = false;
                    this.ck_PpZ6.Checked = false;
                    this.ck_PpZ7.Checked = false;
                }
                if (bbWeek == "周四")
                {
                    this.ck_PpZ1.Checked = false;
                    this.ck_PpZ2.Checked = false;
                    this.ck_PpZ3.Checked = false;
                    this.ck_PpZ4.Checked = true;
                    this.ck_PpZ5.Checked = false;
                    this.ck_PpZ6.Checked = false;
                    this.ck_PpZ7.Checked = false;
                }
                if (bbWeek == "周五")
                {
                    this.ck_PpZ1.Checked = false;
                    this.ck_PpZ2.Checked = false;
                    this.ck_PpZ3.Checked = false;
                    this.ck_PpZ4.Checked = false;
                    this.ck_PpZ5.Checked = true;
                    this.ck_PpZ6.Checked = false;
                    this.ck_PpZ7.Checked = false;
                }
                if (bbWeek == "周六")
                {
                    this.ck_PpZ1.Checked = false;
                    this.ck_PpZ2.Checked = false;
                    this.ck_PpZ3.Checked = false;
                    this.ck_PpZ4.Checked = false;
                    this.ck_PpZ5.Checked = false;
                    this.ck_PpZ6.Checked = true;
                    this.ck_PpZ7.Checked = false;
                }
                if (bbWeek == "周日")
                {
                    this.ck_PpZ1.Checked = false;
                    this.ck_PpZ2.Checked = false;
                    this.ck_PpZ3.Checked = false;
                    this.ck_PpZ4.Checked = false;
                    this.ck_PpZ5.Checked = false;
                    this.ck_PpZ6.Checked = false;
                    this.ck_PpZ7.Checked = true;
                }
            }
            // Switches to the sixth tab (index 5).
            this.radTabStrip10.SelectedTab = this.radTabStrip10.Items[5];
        }

        /// <summary>
        /// Collects every empty cell of keywordTimeGrid in the ticked weekdays as a PpTime
        /// candidate and passes the list to PpGoodTime on a background thread. Candidates are
        /// ordered by slot, and within a slot by weekday from Monday to Sunday. That order decides
        /// which five PpGoodTime keeps.
        /// </summary>
        private void radBtn_PpTime_Click(object sender, EventArgs e)
        {
            if (keywordTimeGrid.Rows.Count <= 0)
            {
                MessageBox.Show("请先卡位空白时间段！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.radTabStrip10.SelectedTab = this.radTabStrip10.Items[4];
                return;
            }
            string zhou = "";
            // With no weekday ticked, only a message is shown and no worker starts.
            if (!this.ck_PpZ1.Checked && !this.ck_PpZ2.Checked && !this.ck_PpZ3.Checked && !this.ck_PpZ4.Checked && !this.ck_PpZ5.Checked && !this.ck_PpZ6.Checked && !this.ck_PpZ7.Checked)
                MessageBox.Show("请选择要匹配的周！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                // zhou becomes a string such as "[2][5]". The later IndexOf test searches for the
                // bare digit, which is enough because only the single digits 1 to 7 occur.
                if (this.ck_PpZ1.Checked)
                    zhou = zhou + "[1]";
                if (this.ck_PpZ2.Checked)
                    zhou = zhou + "[2]";
                if (this.ck_PpZ3.Checked)
                    zhou = zhou + "[3]";
                if (this.ck_PpZ4.Checked)
                    zhou = zhou + "[4]";
                if (this.ck_PpZ5.Checked)
                    zhou = zhou + "[5]";
                if (this.ck_PpZ6.Checked)
                    zhou = zhou + "[6]";
                if (this.ck_PpZ7.Checked)
                    zhou = zhou + "[7]";
                //匹配要加载的时间点，储存在PpTime中
                List<PpTime> pps = new List<PpTime>();
                for (int i = 0; i < keywordTimeGrid.Rows.Count; i++)
                {
                    // Cell 0 holds the slot label that ChuliSjd wrote.
                    string sj = keywordTimeGrid.Rows[i].Cells[0].Value.ToString();
                    for (int j = 1; j <=7; j++)
                    {
                        if (zhou.IndexOf(j.ToString()) > -1)
                        {
                            string ss = ConvertHelper.GetString(keywordTimeGrid.Rows[i].Cells[j].Value);
                            // An empty cell means no ranked item of any chosen keyword falls in
                            // that weekday and slot, which makes it a candidate.
                            if(ss=="")
                            {
                                PpTime pp = new PpTime();
                                pp.Pp_Zhou = reZhouStr(j);
                                pp.Pp_Sjd = sj;
                                pps.Add(pp);
                            }
                        }
                    }
                }
                // Empty when every ticked weekday cell in every row already holds a tally.
                if (pps == null || pps.Count <= 0)
                    MessageBox.Show("没有合理时间段，建议减少关键词或者增加时间段来卡位时间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                {
                    // Same busy-flag rule as the scan button; PpTimeCom restores this caption when
                    // the worker ends.
                    if (this.radBtn_PpTime.Text == "匹配最优时间")
                    {
                        this.radBtn_PpTime.Text = "匹配中......";
                        // Earlier results are cleared before the new worker appends to the list.
                        list_GoodTime.Items.Clear();
                        Thread t1 = new Thread(new ParameterizedThreadStart(PpGoodTime));
                        t1.IsBackground = true;
                        t1.Start(pps);
                    }
                }
            }
        }
        /// <summary>
        /// 匹配最优时间操作
        /// </summary>
        /// <param name="strValue"></param>
        public void PpGoodTime(Object strValue)
        {
            try
            {
                int zsMax = 0;//匹配5个时间点即可，不必匹配所有的
                // ss holds the last accepted entry as weekday name, a space and the timeSlotMap
                // value. It stays empty until a candidate is accepted, and that decides whether
                // the final message appears.
                string ss = "";
                // The cast requires the List<PpTime> built by radBtn_PpTime_Click; any other
                // argument throws into the empty catch.
                List<PpTime> pps = (List<PpTime>)strValue;
                if (pps != null && pps.Count > 0)
                {
                    foreach (PpTime p in pps)
                    {
                        // The loop stops after five accepted entries; candidates that are skipped
                        // or rejected do not count toward the five.
                        if (zsMax == 5)
                        {
                            break;
                        }
                        else
                        {
                            //判断是否有下架时间，有的话同周的最优时间须大于下架时间，没有的话直接匹配到时间
                            if (timeSlotMap.ContainsKey(p.Pp_Sjd))
                            {
                                if (bbEndDate != "")
                                {
                                    if (bbWeek == p.Pp_Zhou)//同周判断时间
                                    {
                                        // The end date is reduced to its time of day before
                                        // parsing, so only the item's end time takes part. A
                                        // candidate on the item's own weekday is kept only if its
                                        // mapped time is strictly later.
                                        DateTime dt1 = ConvertHelper.GetDateTime(timeSlotMap[p.Pp_Sjd]);
                                        DateTime dt2 = ConvertHelper.GetDateTime(ConvertHelper.GetDateTime(bbEndDate).ToString("HH:mm:ss"));
                                        if (dt1 > dt2)
                                        {
                                            ss = p.Pp_Zhou + " " + timeSlotMap[p.Pp_Sjd];
                                            zsMax++;
                                        }
                                    }
                                    else
                                    {
                                        // On any other weekday the slot is accepted as it stands,
                                        // as it is below when no end date is known.
                                        ss = p.Pp_Zhou + " " + timeSlotMap[p.Pp_Sjd];
                                        zsMax++;
                                    }
                                }
                                else
                                {
                                    ss = p.Pp_Zhou + " " + timeSlotMap[p.Pp_Sjd];
                                    zsMax++;
                                }
                                // InvokeRequired is true on this worker thread, so the entry is
                                // passed to PpTimeIng, which runs on the UI thread.
                                if(ss!="" && this.InvokeRequired)//加在这里防止因为两个重复时间段只添加一次卡住的现象
                                {
                                    DelePpTimeIng dptime = new DelePpTimeIng(PpTimeIng);
                                    this.Invoke(dptime, ss);
                                }
                            }
                        }                        
                    }
                }
                // Shown from the worker thread when nothing was accepted, e.g. when every
                // candidate lacks a timeSlotMap entry or falls on the item's weekday at or before
                // its end time.
                if(ss=="")
                    MessageBox.Show("暂未获取到最优时间点，请从新卡位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch { }
            // Placed outside the try, so the match button caption is restored through PpTimeCom
            // even after an exception.
            if (this.InvokeRequired)
            {
                DelePpTimeCom dptime = new DelePpTimeCom(PpTimeCom);
                this.Invoke(dptime);
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke and appends one result line.
        /// </summary>
        public void PpTimeIng(String goodTime)
        {
            this.list_GoodTime.Items.Add(goodTime);
        }

        /// <summary>
        /// Restores the idle caption that radBtn_PpTime_Click checks before it starts a worker.
        /// </summary>
        public void PpTimeCom()
        {
            this.radBtn_PpTime.Text = "匹配最优时间";
        }

        /// <summary>
        /// Inverse of WeekdayToInt for 1 to 7; any other number returns an empty string. The names
        /// must match bbWeek's format for PpGoodTime's same-weekday test to succeed.
        /// </summary>
        public string reZhouStr(int zhou)
        {
            string dwQsj = "";
            if (zhou == 1)
                dwQsj = "周一";
            if (zhou == 2)
                dwQsj = "周二";
            if (zhou == 3)
                dwQsj = "周三";
            if (zhou == 4)
                dwQsj = "周四";
            if (zhou == 5)
                dwQsj = "周五";
            if (zhou == 6)
                dwQsj = "周六";
            if (zhou == 7)
                dwQsj = "周日";
            return dwQsj;
        }
        #endregion

        #region 结果储存、导出、清空

        /// <summary>
        /// Checks that an item id and at least one result exist, and prompts the user when either
        /// is missing.
        /// </summary>
        private void radBtn_SaveCz_Click(object sender, EventArgs e)
        {
            try
            {
                if (puBbNum == "" || list_GoodTime.Items.Count <= 0)
                {
                    MessageBox.Show("请先按步骤获取最优下架时间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes a four-line text report: item title and id, matched keywords, ticked weekdays and
        /// result times. Each list is joined with full-width semicolons.
        /// </summary>
        private void radBtn_DcSj_Click(object sender, EventArgs e)
        {
            try
            {
                if (puBbNum == "" || list_GoodTime.Items.Count <= 0)
                {
                    MessageBox.Show("请先按步骤获取最优下架时间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                ExportFileDialog.Filter = "(*.txt)|*.txt";
                if (ExportFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string path = ExportFileDialog.FileName;
                    // FileMode.Create replaces any existing file of that name, and
                    // Encoding.Default writes in the machine's default encoding.
                    FileStream fs = System.IO.File.Open(path, FileMode.Create);
                    StreamWriter sw1 = new StreamWriter(fs, Encoding.Default);
                    //表格中的信息：索匹配关键词、所匹配时间周、最优下架时间
                    string bbInfor = "宝贝信息：";
                    if (puBbTitle != "")
                        bbInfor = bbInfor + "宝贝名称：" + puBbTitle + "；";
                    if (puBbNum != "")
                        bbInfor = bbInfor + "宝贝ID：" + puBbNum + "；";
                    // TrimEnd removes only the trailing '；'. If neither title nor id is set, the
                    // line is just the prefix.
                    if (bbInfor.IndexOf("；") > -1)
                        bbInfor = bbInfor.TrimEnd(new char[] { '；' });
                    sw1.WriteLine(bbInfor);

                    string pp_Gjc = "所匹配关键词：";
                    // Keywords come from list_GtGjc, filled by radBtn_NextPpJd_Click, not from the
                    // current keyword boxes.
                    if (list_GtGjc.Items.Count > 0)
                    {
                        for (int j = 0; j < list_GtGjc.Items.Count; j++)
                        {
                            pp_Gjc = pp_Gjc + list_GtGjc.Items[j].ToString() + "；";
                        }
                        if (pp_Gjc.IndexOf("；") > -1)
                            pp_Gjc = pp_Gjc.TrimEnd(new char[] { '；' });
                    }                    
                    sw1.WriteLine(pp_Gjc);

                    // Weekdays are read from the boxes as they are at export time, which may
                    // differ from the ones used for matching.
                    string pp_sjZhou = "所匹配时间周：";
                    if (ck_PpZ1.Checked)
                        pp_sjZhou = pp_sjZhou + "周一；";
                    if (ck_PpZ2.Checked)
                        pp_sjZhou = pp_sjZhou + "周二；";
                    if (ck_PpZ3.Checked)
                        pp_sjZhou = pp_sjZhou + "周三；";
                    if (ck_PpZ4.Checked)
                        pp_sjZhou = pp_sjZhou + "周四；";
                    if (ck_PpZ5.Checked)
                        pp_sjZhou = pp_sjZhou + "周五；";
                    if (ck_PpZ6.Checked)
                        pp_sjZhou = pp_sjZhou + "周六；";
                    if (ck_PpZ7.Checked)
                        pp_sjZhou = pp_sjZhou + "周日；";
                    if (pp_sjZhou.IndexOf("；") > -1)
                        pp_sjZhou = pp_sjZhou.TrimEnd(new char[] { '；' });
                    sw1.WriteLine(pp_sjZhou);

                    string zjxjTime = "最优下架时间：";
                    if (list_GoodTime.Items.Count > 0)
                    {
                        for (int j = 0; j < list_GoodTime.Items.Count; j++)
                        {
                            zjxjTime = zjxjTime + list_GoodTime.Items[j].ToString() + "；";
                        }
                    }
                    if (zjxjTime.IndexOf("；") > -1)
                        zjxjTime = zjxjTime.TrimEnd(new char[] { '；' });
                    sw1.WriteLine(zjxjTime);

                    // Closing the writer flushes buffered text to the file. Any exception above is
                    // swallowed by the empty catch, and then no success message appears.
                    sw1.Close();
                    sw1.Dispose();
                    fs.Close();
                    fs.Dispose();
                    MessageBox.Show("导出数据成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch { }
        }

        /// <summary>
        /// Clears only the result list; the slot grid and chosen keywords stay, so matching can be
        /// run again.
        /// </summary>
        private void radBtn_ClearSj_Click(object sender, EventArgs e)
        {
            this.list_GoodTime.Items.Clear();
        }


        #endregion
    }//cls



}//ns
