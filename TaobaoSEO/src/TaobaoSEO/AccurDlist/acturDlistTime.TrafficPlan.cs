/*
 * Hands items to a remote traffic plan service through Connection, and lists, edits and excludes
 * the items already linked to it. Button handlers check the form, then either call the service
 * directly or start a background thread. The thread methods NextJrZll and GetJrList fetch data and
 * pass each UI change back to the UI thread with Invoke through the nested delegate types.
 * zll_UserID is looked up once and then shared by every step. puBbNum and list_GoodTime must be
 * filled by earlier tabs before adding, and the grid filled by GetJrList feeds the edit and
 * exclude buttons through row selection.
 */
namespace TaobaoSEO.AccurDlist
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Management;
    using System.Net;
    using System.Runtime.InteropServices.ComTypes;
    using System.Text;
    using System.Threading;
    using System.Web.Services;
    using System.Windows.Forms;
    using System.Xml.Schema;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;
    using TaobaoSEO.connectSEO;
    using ZalroLio.Common;
    using userLib;

    public partial class acturDlistTime : UserControl
    {
        /// <summary>
        /// Copies the chosen item and the matched good times into the add-to-plan form, then starts
        /// NextJrZll on a background thread. It needs list_GoodTime filled and puBbNum set first;
        /// otherwise it warns, and for a missing item it jumps back to the first tab.
        /// </summary>
        private void radBtn_NextJrZll_Click(object sender, EventArgs e)
        {
            Thread thread;
            if (this.list_GoodTime.Items.Count <= 0)
            {
                MessageBox.Show("请先匹配最优下架时间！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (this.puBbNum == "")
            {
                MessageBox.Show("请先获取需要匹配最优时间段的宝贝！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.radTabStrip10.SelectedTab = this.radTabStrip10.Items[0];
                return;
            }
            // Clearing first stops times left from an earlier item from piling up in the
            // drop-down.
            if (this.drp_JrBbNewTime.Items.Count > 0)
            {
                this.drp_JrBbNewTime.Items.Clear();
            }
            this.lb_JrBbID.Text = this.puBbNum;
            this.lb_JrBbTitle.Text = this.puBbTitle;
            // When bbEndDate is empty, no old delist time is known, and the old-time label keeps
            // its previous text.
            if (this.bbEndDate != "")
            {
                this.lb_JrBbOldTime.Text = this.bbWeek + " " + ConvertHelper.GetDateTime(this.bbEndDate).ToString("HH:mm");
            }
            // Each good-time string is both the display text and the value; radBtn_JiaRuZll_Click
            // later splits that value on a space into weekday and time.
            for (int i = 0; i < this.list_GoodTime.Items.Count; i++)
            {
                this.drp_JrBbNewTime.Items.Add(new RadComboBoxItem(this.list_GoodTime.Items[i].ToString(), this.list_GoodTime.Items[i].ToString()));
            }
            if (this.drp_JrBbNewTime.Items.Count > 0)
            {
                this.drp_JrBbNewTime.SelectedIndex = 0;
            }
            // The button caption doubles as a busy flag. The thread starts only while the idle
            // caption shows, and the caption changes before the start, so repeat clicks do nothing
            // until NextJrCom restores it. Changing either caption text here or in NextJrCom
            // breaks this check.
            if (this.radBtn_NextJrZll.Text == "下一步加入逐流量计划")
            {
                this.radBtn_NextJrZll.Text = "初始化数据......";
                thread = new Thread(new ThreadStart(this.NextJrZll));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// Switches the plan area between two views. Non-empty text shows the item's current plan
        /// in the label and hides the drop-down; empty text shows the drop-down so a plan can be
        /// picked.
        /// </summary>
        public void ChJihua(string strText)
        {
            if (strText != "")
            {
                this.drp_ChJihua.Visible = false;
                this.lb_NowJihua.Visible = true;
            }
            else
            {
                this.drp_ChJihua.Visible = true;
                this.lb_NowJihua.Visible = false;
            }
            this.lb_NowJihua.Text = strText;
        }

        /// <summary>
        /// Binds the plan list so the drop-down shows pn_Name and SelectedValue yields pn_id, which
        /// radBtn_JiaRuZll_Click reads as the target plan.
        /// </summary>
        public void TableJihua(DataTable dt)
        {
            this.drp_ChJihua.DataSource = dt;
            this.drp_ChJihua.DisplayMember = "pn_Name";
            this.drp_ChJihua.ValueMember = "pn_id";
        }

        /// <summary>
        /// Last UI step of NextJrZll. It moves to tab index 6 only when an account id was found,
        /// and in every case restores the idle caption that re-enables the next-step button.
        /// </summary>
        public void NextJrCom()
        {
            if (this.zll_UserID > 0)
            {
                this.radTabStrip10.SelectedTab = this.radTabStrip10.Items[6];
            }
            this.radBtn_NextJrZll.Text = "下一步加入逐流量计划";
        }

        /// <summary>
        /// Runs on the worker thread started by radBtn_NextJrZll_Click. It resolves the account id,
        /// asks which plan the item is in, then either shows that plan or loads the plan list for
        /// picking, and ends with NextJrCom.
        /// </summary>
        public void NextJrZll()
        {
            int integer;
            // The account id is cached in zll_UserID and reused by GetJrList and the add button. A
            // zero result leaves the field at zero, so the lookup runs again on the next attempt.
            if (this.zll_UserID == 0)
            {
                integer = this.Connection.Ck_IfZll(UserSession.DataFolder);
                if (integer <= 0)
                {
                    string text2 = "未查询出旺旺订购信息，原因：\n\r1.请确认是否订购了逐流量；\n\r2.使用对接功能逐流量必须升级到新版；\n\r3.请确认订购是否已经过期。";
                    MessageBox.Show(text2, "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                this.zll_UserID = integer;
            }
            if (this.zll_UserID > 0)
            {
                string bbPlan = this.Connection.GetBbPlan(ConvertHelper.GetLong(this.puBbNum));
                // The reply packs the id and the name separated by &*&. For example, "12&*&Main"
                // gives plan id 12 and plan name "Main". An empty reply means the item is in no
                // plan yet.
                if (bbPlan != "")
                {
                    this.zll_PlanID = ConvertHelper.GetInteger(bbPlan.Split(new string[] { "&*&" }, StringSplitOptions.None)[0]);
                    this.zll_PlanName = ConvertHelper.GetString(bbPlan.Split(new string[] { "&*&" }, StringSplitOptions.None)[1]);
                    string str3 = "所在计划：" + this.zll_PlanName;
                    // Controls may only be touched on the UI thread, so updates are sent through
                    // Invoke; this method runs on the worker thread, where InvokeRequired is true.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new DeleChJihua(this.ChJihua), new object[] { str3 });
                    }
                }
                else
                {
                    // Resetting the plan fields makes radBtn_JiaRuZll_Click take the plan from the
                    // drop-down instead of an earlier item's plan.
                    this.zll_PlanID = 0;
                    this.zll_PlanName = "";
                    string strText = "";
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new DeleChJihua(this.ChJihua), new object[] { strText });
                    }
                    // The plan list is fetched once; a drop-down that already has items is reused.
                    if (this.drp_ChJihua.Items.Count <= 0)
                    {
                        DataSet jrPlanList = this.Connection.GetJrPlanList(this.zll_UserID);
                        // Each level is checked because the reply may have no set, no tables or an
                        // empty table; in those cases the drop-down stays empty and the add button
                        // later warns.
                        if (((jrPlanList != null) && (jrPlanList.Tables != null)) && ((jrPlanList.Tables.Count > 0) && (jrPlanList.Tables[0].Rows.Count > 0)))
                        {
                            DataTable dt = jrPlanList.Tables[0];
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new DeleTableJihua(this.TableJihua), new object[] { dt });
                            }
                        }
                    }
                }
            }
            // This runs whatever happened above, so the caption is restored even when no account
            // was found.
            if (this.InvokeRequired)
            {
                this.Invoke(new DeleNextJrCom(this.NextJrCom));
            }
        }

        /// <summary>
        /// Starts GetJrList on a background thread to fill the grid, using the same
        /// caption-as-busy-flag scheme as the next-step button. Setting Stop_Djzll to 1 lets the
        /// loop run until the stop button sets it to 0.
        /// </summary>
        private void radBtn_CxDjZll_Click(object sender, EventArgs e)
        {
            if (this.radBtn_CxDjZll.Text == "查询对接到逐流量的宝贝")
            {
                this.radBtn_CxDjZll.Text = "查询中......";
                this.zllGrid.Rows.Clear();
                this.Stop_Djzll = 1;
                Thread thread = new Thread(new ThreadStart(this.GetJrList));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private void dgv_BbZll_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            e.CellElement.Font = new Font("微软雅黑", 10f);
        }

        /// <summary>
        /// Appends one grid row and is called through Invoke from GetJrList. Column 0 holds the
        /// running number, 1 the item id, 2 the title, 3 the thumbnail, 4 the old time, 5 the new
        /// time and 6 the state. The Tag keeps the raw old time, which dgv_BbZll_CellClick parses
        /// back into a date.
        /// </summary>
        public void ConZllIng(string bbid, string bbName, string bbPicurl, string oldTime, string ctime, string newTime, string yhState)
        {
            // The current count is the new row's index, so the first row gets index 0 and shows
            // number 1.
            int rowCount = this.zllGrid.RowCount;
            this.zllGrid.RowCount++;
            this.zllGrid.Rows[rowCount].Cells[0].Value = (rowCount + 1).ToString();
            this.zllGrid.Rows[rowCount].Cells[1].Value = bbid;
            this.zllGrid.Rows[rowCount].Cells[2].Value = bbName;
            try
            {
                // Asks for a small thumbnail by rewriting the URL: ".../a.jpg" becomes
                // ".../a.jpg_60x60.jpg" and ".../a.gif" becomes ".../a.gif_60x60.jpg". Replace
                // rewrites every occurrence of the text in the URL.
                if (bbPicurl.IndexOf("jpg") > -1)
                {
                    bbPicurl = bbPicurl.Replace("jpg", "jpg_60x60.jpg");
                }
                else if (bbPicurl.IndexOf("gif") > -1)
                {
                    bbPicurl = bbPicurl.Replace("gif", "gif_60x60.jpg");
                }
                // A failed fetch or assignment is swallowed, so the thumbnail cell stays empty
                // while the rest of the row is still filled.
                Bitmap bitmap = this.LoadBitmap(bbPicurl);
                this.zllGrid.Rows[rowCount].Cells[3].Value = bitmap;
            }
            catch
            {
            }
            this.zllGrid.Rows[rowCount].Cells[4].Value = oldTime;
            this.zllGrid.Rows[rowCount].Cells[5].Value = newTime;
            this.zllGrid.Rows[rowCount].Cells[6].Value = yhState;
            this.zllGrid.Rows[rowCount].Tag = ctime;
        }

        /// <summary>
        /// Downloads an image synchronously with a 30-second timeout and returns null on any
        /// failure.
        /// </summary>
        private Bitmap LoadBitmap(string url)
        {
            Bitmap image = null;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.KeepAlive = false;
            request.Timeout = 30000;
            request.Headers.Set("Pragma", "no-cache");
            try
            {
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                // A Bitmap built from a stream needs that stream for its whole life. Copying it
                // into a new Bitmap and disposing the stream-backed one leaves a picture that
                // stays usable after the response is closed.
                using (Bitmap source = new Bitmap(stream))
                    image = new Bitmap(source);
                response.Close();
            }
            catch
            {
            }
            return image;
        }

        public void ConZllState(string bbName)
        {
            this.lb_CxZllState.Text = "正在查询宝贝：" + bbName;
        }

        /// <summary>
        /// Restores the idle caption and status text; the caption change is what lets
        /// radBtn_CxDjZll_Click start a new query.
        /// </summary>
        public void ConZllCom()
        {
            this.radBtn_CxDjZll.Text = "查询对接到逐流量的宝贝";
            this.lb_CxZllState.Text = "查询状态";
        }

        /// <summary>
        /// Worker-thread body for the query button. It resolves the account id as NextJrZll does,
        /// loads the linked items, formats each row and hands it to the UI thread. Exceptions are
        /// shown in a message box, and ConZllCom runs afterwards either way.
        /// </summary>
        public void GetJrList()
        {
            try
            {
                int integer;
                if (this.zll_UserID == 0)
                {
                    integer = this.Connection.Ck_IfZll(UserSession.DataFolder);
                    if (integer <= 0)
                    {
                        string text2 = "未查询出旺旺订购信息，原因：\n\r1.请确认是否订购了逐流量；\n\r2.使用对接功能逐流量必须升级到新版；\n\r3.请确认订购是否已经过期。";
                        MessageBox.Show(text2, "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    this.zll_UserID = integer;
                }
                if (this.zll_UserID > 0)
                {
                    DataSet get = this.Connection.GetJrBbList(this.zll_UserID);
                    if (((get.Tables != null) && (get.Tables.Count > 0)) && (get.Tables[0].Rows.Count > 0))
                    {
                        for (int i = 0; i < get.Tables[0].Rows.Count; i++)
                        {
                            string str;
                            // Checked before each row, so the stop button takes effect at the next
                            // row; rows already added stay in the grid.
                            if (this.Stop_Djzll == 0)
                            {
                                break;
                            }
                            string str13 = ConvertHelper.GetString(get.Tables[0].Rows[i]["li_bbnum"]);
                            string str12 = ConvertHelper.GetString(get.Tables[0].Rows[i]["li_bbTitle"]);
                            string str11 = ConvertHelper.GetString(get.Tables[0].Rows[i]["li_bbPicurl"]);
                            // str2 keeps the raw old time for the row Tag. str is rewritten for
                            // display as the ChineseByEnWeek label for the English day name
                            // followed by "HH:mm:ss"; a Monday at 09:30 ends in "09:30:00".
                            string str2 = str = ConvertHelper.GetString(get.Tables[0].Rows[i]["oldTime"]);
                            if (str != "")
                            {
                                DateTime time = ConvertHelper.GetDateTime(str);
                                str = this.ChineseByEnWeek(time.DayOfWeek.ToString()) + time.ToString("HH:mm:ss");
                            }
                            string str8 = ConvertHelper.GetString(get.Tables[0].Rows[i]["newTime"]);
                            if (str8 != "")
                            {
                                DateTime time2 = ConvertHelper.GetDateTime(str8);
                                str8 = this.ChineseByEnWeek(time2.DayOfWeek.ToString()) + time2.ToString("HH:mm:ss");
                            }
                            // State code 0 means excluded, 1 not yet optimised and 2 optimised;
                            // any other value leaves the cell empty.
                            string str7 = ConvertHelper.GetString(get.Tables[0].Rows[i]["li_Yhstate"]);
                            string str9 = "";
                            if (str7 == "0")
                            {
                                str9 = "排除优化";
                            }
                            if (str7 == "1")
                            {
                                str9 = "未优化";
                            }
                            if (str7 == "2")
                            {
                                str9 = "已经优化";
                            }
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new DeleConZllState(this.ConZllState), new object[] { str12 });
                            }
                            if (this.InvokeRequired)
                            {
                                // The arguments follow ConZllIng's parameters: the formatted old
                                // time goes in as oldTime and the raw one as ctime.
                                this.Invoke(new DeleConZllIng(this.ConZllIng), new object[] { str13, str12, str11, str, str2, str8, str9 });
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("未查询出与逐流量对接的宝贝！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new DeleConZllCom(this.ConZllCom));
            }
        }

        private void radBtn_StopDjZll_Click(object sender, EventArgs e)
        {
            // Only clears the flag; GetJrList sees it before its next row and stops there.
            this.Stop_Djzll = 0;
        }

        /// <summary>
        /// Adds the prepared item to a plan at the chosen new listing time. It needs the account id
        /// from a query, the item from earlier tabs and a selected good time; each missing piece
        /// shows a message instead of calling the service.
        /// </summary>
        private void radBtn_JiaRuZll_Click(object sender, EventArgs e)
        {
            if (this.zll_UserID <= 0)
            {
                MessageBox.Show("请先点击查询对接到逐流量的宝贝，连接逐流量！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if ((this.puBbNum == "") || (this.lb_JrBbID.Text == ""))
            {
                MessageBox.Show("请先设置加入逐流量的宝贝！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.drp_JrBbNewTime.Items.Count <= 0)
            {
                MessageBox.Show("请先获取宝贝匹配的新上架时间！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.radTabStrip10.SelectedTab = this.radTabStrip10.Items[5];
            }
            else
            {
                string str6 = this.drp_JrBbNewTime.SelectedValue.ToString();
                if (str6 == "")
                {
                    MessageBox.Show("请选择新上架时间！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // The value has the form "weekday time". Part 0 becomes a day number through
                    // WeekdayToInt, and part 1 is the time of day.
                    string[] source = str6.Split(new string[] { " " }, StringSplitOptions.None);
                    string str = source[0];
                    string str4 = source[1];
                    int num = this.WeekdayToInt(str);
                    // For DayOfWeek, GetHashCode returns the enum's number, from Sunday 0 to
                    // Saturday 6. On a Wednesday (3), a target of 5 adds 2 days, and a target of 1
                    // adds -2, a day already past this week.
                    int hashCode = DateTime.Now.DayOfWeek.GetHashCode();
                    DateTime time = DateTime.Now.AddDays(num - hashCode);
                    // The computed date and the chosen time are joined and parsed again; for
                    // example, that date with "10:15" gives the day at 10:15.
                    DateTime time2 = ConvertHelper.GetDateTime(time.ToString("yyyy-MM-dd") + " " + str4);
                    long bbNum = ConvertHelper.GetLong(this.puBbNum);
                    int inPlan = 0;
                    int groupPlanid = 0;
                    // An item already in a plan, as found by NextJrZll, is sent with inPlan 1 and
                    // that plan's id; otherwise it is sent with inPlan 0 and the plan picked in
                    // the drop-down.
                    if (this.zll_PlanID > 0)
                    {
                        inPlan = 1;
                        groupPlanid = this.zll_PlanID;
                    }
                    else
                    {
                        // A null value means no plan list was bound, so the user is sent back to
                        // tab 5 to rerun the next step.
                        if (this.drp_ChJihua.SelectedValue == null)
                        {
                            MessageBox.Show("请检查逐流量是否已经创建了计划，如果已创建，则请返回上一步从新点击“下一步加入逐流量计划”！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.radTabStrip10.SelectedTab = this.radTabStrip10.Items[5];
                            return;
                        }
                        inPlan = 0;
                        string str5 = this.drp_ChJihua.SelectedValue.ToString();
                        // Text naming a DataRow type means the value is a row object rather than a
                        // pn_id, so no plan counts as chosen.
                        if (str5.IndexOf("DataRow") > -1)
                        {
                            MessageBox.Show("请选择需要加入的计划！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        groupPlanid = ConvertHelper.GetInteger(str5);
                    }
                    int num3 = this.Connection.JrZll(inPlan, bbNum, groupPlanid, time2);
                    // The service reports success with a positive return value.
                    if (num3 > 0)
                    {
                        MessageBox.Show("加入成功！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("加入失败，请检查配置！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the service's detail page in the default browser.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://fuwu.taobao.com/ser/detail.htm?spm=a1z13.1113643.1113643.13.Wnldxh&service_code=FW_GOODS-0000000&tracelog=search&scm=&ppath=&labels=");
        }

        /// <summary>
        /// Copies the clicked row's id and title into the edit form, and presets the weekday and
        /// time controls when the row has a stored time. Row index -1 is the header and is ignored.
        /// </summary>
        private void dgv_BbZll_CellClick(object sender, GridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                string str = this.zllGrid.Rows[e.RowIndex].Cells[1].Value.ToString();
                string str2 = this.zllGrid.Rows[e.RowIndex].Cells[2].Value.ToString();
                string str4 = ConvertHelper.GetString(this.zllGrid.Rows[e.RowIndex].Tag.ToString());
                this.lb_BjBbID.Text = str;
                this.lb_BjBbTitle.Text = str2;
                if (str4 != "")
                {
                    // The week drop-down lists 星期, 周一 … 周六, 周日: Monday = 1 through Saturday = 6
                    // match the DayOfWeek number, and Sunday (0) is the last item, 7.
                    int dayOfWeek = ConvertHelper.GetDateTime(str4).DayOfWeek.GetHashCode();
                    this.drp_NewYhZhou.SelectedIndex = dayOfWeek == 0 ? 7 : dayOfWeek;
                    this.dqll_NewYhTime.Value = ConvertHelper.GetDateTime(str4);
                }
            }
        }

        /// <summary>
        /// Moves a grid item to a new listing time. The date is worked out as in
        /// radBtn_JiaRuZll_Click, and JrZll is then called with inPlan 1 and plan id 0.
        /// </summary>
        private void radBtn_ChZll_Click(object sender, EventArgs e)
        {
            if (this.lb_BjBbID.Text == "")
            {
                MessageBox.Show("请先选择需要修改的宝贝！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.drp_NewYhZhou.SelectedIndex <= 0)
            {
                MessageBox.Show("请选择所要优化的周！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                int num = this.WeekdayToInt(this.drp_NewYhZhou.Text.ToString());
                int hashCode = DateTime.Now.DayOfWeek.GetHashCode();
                DateTime time = DateTime.Now.AddDays(num - hashCode);
                string str = this.dqll_NewYhTime.Text;
                if (str == "")
                {
                    MessageBox.Show("请选择所要优化的时分秒！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    DateTime time2 = ConvertHelper.GetDateTime(time.ToString("yyyy-MM-dd") + " " + str);
                    int num2 = this.Connection.JrZll(1, ConvertHelper.GetLong(this.lb_BjBbID.Text), 0, time2);
                    if (num2 > 0)
                    {
                        MessageBox.Show("修改成功！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("修改失败，请检查配置！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Excludes the selected grid item after an OK/Cancel confirmation; Cancel makes no call.
        /// </summary>
        private void radBtn_PcZll_Click(object sender, EventArgs e)
        {
            if (this.lb_BjBbID.Text == "")
            {
                MessageBox.Show("请先选择需要排除的宝贝！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (MessageBox.Show("确认排除该宝贝吗？", " 提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                int num = this.Connection.Paichu(ConvertHelper.GetLong(this.lb_BjBbID.Text));
                if (num > 0)
                {
                    MessageBox.Show("排除成功！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("排除失败！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Opens the item's page in the default browser, using the id from column 1.
        /// </summary>
        private void dgv_BbZll_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                string str = "http://item.taobao.com/item.htm?id=" + this.zllGrid.Rows[e.RowIndex].Cells[1].Value.ToString();
                Process.Start(str);
            }
        }

        /// <summary>
        /// Worker threads wrap UI methods in these types for Invoke. The argument array must match
        /// the parameters in count and order, or Invoke throws.
        /// </summary>
        public delegate void CreateNewItem(string strGjc);

        public delegate void DeleBbKwListIng(string gjc, string pm, string bbName, string bbID, string bbPic, string wangw, string wangwID, string xjz, string xjTime, string xjsy);

        public delegate void DeleBbKwStPm(string gjc, string pm);

        public delegate void DeleBbKwState(string gjc);

        public delegate void DeleChJihua(string strText);

        public delegate void DeleChuliGjc(string cxGjc);

        public delegate void DeleChuliSjd(string gfSjd);

        public delegate void DeleComKwGjc();

        public delegate void DeleConZllCom();

        public delegate void DeleConZllIng(string bbid, string bbName, string bbPicurl, string oldTime, string ctime, string newTime, string yhState);

        public delegate void DeleConZllState(string bbName);

        public delegate void DeleGfsCom();

        public delegate void DeleGfsjIng(string sjv);

        public delegate void DeleGjcBbCom();

        public delegate void DeleGjcBbState(string gjc, string dsw, string ys);

        public delegate void SetRankResultHandler(string xuhao, string strvalue);

        public delegate void DeleKwCom();

        public delegate void DeleKwGjcList(string xuhao, string strvalue);

        public delegate void DeleLzGjcAddIng(KeywordReportItem itemLz);

        public delegate void DeleLzGjcCom();

        public delegate void DeleNextJrCom();

        public delegate void DeleNowBb(string bbname);

        public delegate void DelePpTimeCom();

        public delegate void DelePpTimeIng(string goodTime);

        public delegate void DeleSjTuIng(string strss);

        public delegate void DeleTableJihua(DataTable dt);

        /// <summary>
        /// Holds plan id and name as strings that start empty rather than null.
        /// </summary>
        private class PlanRecord
        {
            public string PlanId = "";
            public string PlanName = "";
        }

        private class ItemRecord
        {
            private string BbId = "";
            private string BbName = "";
            private string BbPicUrl = "";
            private string OldTime = "";
            private string CTime = "";
            private string NewTime = "";
            private string YhState = "";
            private string BbNum = "";
            private string BbTitle = "";
            private string Price = "";
        }

        /// <summary>
        /// Holds three public string fields, each empty by default.
        /// </summary>
        public class KeywordRank
        {
            public string kw_Xuhao = "";
            public string kw_Gjc = "";
            public string kw_Ys = "";
        }

        /// <summary>
        /// Holds two public string fields, each empty by default.
        /// </summary>
        public class PpTime
        {
            public string Pp_Zhou = "";
            public string Pp_Sjd = "";
        }
    }
}
