/*
 * Handles several tabs of the main form. Edited double titles are pushed to the shop and then
 * synced into the local XML files and every in-memory list and grid that shows the item. Category
 * rank results can be exported to CSV or sent to a report window. Rank queries can be repeated on
 * a timer with a countdown display. Search keywords are downloaded page by page, and the shop's
 * items are ranked for chosen keywords. Worker threads read shared cancel flags (downloadActive,
 * searchRound) that the buttons set, and hand results back through Invoke so grids are only
 * written on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using YingLuo.Common;
using System.IO;
using System.Web;
using System.Xml;
using System.Xml.Serialization;
using WebAgent;
using System.Threading;
using userLib;
using System.Diagnostics;

namespace TaobaoSEO
{
    public partial class RadForm1 : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Posts the title change for every checked row of dgvDouble (cell 5 reads "True") and
        /// removes each row that succeeds, so only failed or skipped rows stay on screen. It then
        /// writes a summary into label45. radComboBox2 picks the mode: index 1 records each success
        /// in upDouTitle.xml, and any other index deletes that item's record.
        /// </summary>
        private void radBtnUpCheck_Click(object sender, EventArgs e)
        {
            #region 双标题
            // In this mode the matching BBDouTitle entry gets cell 2 in child 0 and cell 1 in
            // child 1. The other branch writes the two cells the other way round.
            if (radComboBox2.SelectedIndex == 1)
            {
                List<upDouTitle> up = null;
                XmlDocument xdc = null;

                // Exactly one of xdc and up is non-null. If the file exists, successes are
                // appended to it node by node. If not, they are collected in up and serialized
                // once after the loop.
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\upDouTitle.xml"))
                {
                    xdc = new XmlDocument();
                    xdc.Load(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\upDouTitle.xml");
                }
                else
                {
                    up = new List<upDouTitle>();
                }

                int upOK = 0;
                int upNo = 0;
                // Counts rows skipped because the new-title cell still holds its placeholder text.
                // These rows also count in upNo but never in NO_UP, and no request is sent for
                // them.
                int upNO_Big = 0;

                List<int> NO_UP = new List<int>();
                for (int i = 0; i < dgvDouble.RowCount; i++)
                {
                    upDouTitle p = null;
                    if (Convert.ToString(dgvDouble.Rows[i].Cells[5].Value) == "True")
                    {
                        upNo++;

                        if (dgvDouble.Rows[i].Cells[2].Value.ToString().IndexOf("点击此处") > -1)
                        {
                            upNO_Big++;
                            continue;
                        }

                        // Highlights the row whose title is being posted.
                        dgvDouble.Rows[i].IsCurrent = true;
                        dgvDouble.Rows[i].IsSelected = true;

                        // Sends cell 1, cell 2 and the item id from cell 6. The reply string alone
                        // decides success: it must contain "title" and be shorter than 150
                        // characters. A 40-character reply containing "title" counts as success,
                        // but a 200-character page does not.
                        string bsno = Post_UpdateTitle(dgvDouble.Rows[i].Cells[1].Value.ToString(), dgvDouble.Rows[i].Cells[2].Value.ToString(), dgvDouble.Rows[i].Cells[6].Value.ToString());

                        if (bsno.IndexOf("title") > -1 && bsno.Length < 150)
                        {
                            upOK++;

                            if (up != null)
                            {
                                p = new upDouTitle();
                                p.BBid = dgvDouble.Rows[i].Cells[6].Value.ToString();
                                p.SJDates = dgvDouble.Rows[i].Cells[7].Value.ToString();
                                p.CurTitle = dgvDouble.Rows[i].Cells[1].Value.ToString();
                                p.NewTile = dgvDouble.Rows[i].Cells[2].Value.ToString();
                                up.Add(p);
                            }
                            else
                            {
                                // Appends only when no upDouTitle node has this BBid, so repeated
                                // successes for one item keep a single record. The file is saved
                                // after every append.
                                XmlNode xn = xdc.SelectSingleNode("//upDouTitle[@BBid='" + dgvDouble.Rows[i].Cells[6].Value.ToString() + "']");
                                if (xn == null)
                                {
                                    // XmlSerializer names the root of a List<upDouTitle>
                                    // "ArrayOfUpDouTitle". Nodes added by hand therefore land in
                                    // the same structure the serializer writes.
                                    XmlNode root = xdc.SelectSingleNode("//ArrayOfUpDouTitle");
                                    XmlElement nodex = xdc.CreateElement("upDouTitle");
                                    nodex.SetAttribute("BBid", dgvDouble.Rows[i].Cells[6].Value.ToString());
                                    XmlElement ele3 = xdc.CreateElement("SJDates");
                                    ele3.InnerText = dgvDouble.Rows[i].Cells[7].Value.ToString();
                                    XmlElement ele1 = xdc.CreateElement("CurTitle");
                                    ele1.InnerText = dgvDouble.Rows[i].Cells[1].Value.ToString();
                                    XmlElement ele2 = xdc.CreateElement("NewTile");
                                    ele2.InnerText = dgvDouble.Rows[i].Cells[2].Value.ToString();
                                    nodex.AppendChild(ele3);
                                    nodex.AppendChild(ele1);
                                    nodex.AppendChild(ele2);
                                    root.AppendChild(nodex);
                                    xdc.Save(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\upDouTitle.xml");
                                }
                            }

                            // DoubleTitle.xml is loaded and saved again for every successful row.
                            // SelectSingleNode is dereferenced directly, so the file must already
                            // hold a BBDouTitle entry with this BBid.
                            XmlDocument xic = new XmlDocument();
                            xic.Load(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\DoubleTitle.xml");
                            xic.SelectSingleNode("//BBDouTitle[@BBid='" + dgvDouble.Rows[i].Cells[6].Value.ToString() + "']").ChildNodes[1].InnerText = dgvDouble.Rows[i].Cells[1].Value.ToString();
                            xic.SelectSingleNode("//BBDouTitle[@BBid='" + dgvDouble.Rows[i].Cells[6].Value.ToString() + "']").ChildNodes[0].InnerText = dgvDouble.Rows[i].Cells[2].Value.ToString();
                            xic.Save(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\DoubleTitle.xml");

                            //找到相应的宝贝 将标题修改了
                            UpdateTitleEverywhere(dgvDouble.Rows[i].Cells[6].Value.ToString(), dgvDouble.Rows[i].Cells[2].Value.ToString());

                            // Removing a row shifts later rows up, and i-- makes the loop visit
                            // the row that moved into slot i. Earlier removals are already done
                            // when a failure is recorded, so NO_UP indices match the final grid.
                            // Example: rows 0 (fails), 1 (succeeds), 2 (fails) give NO_UP = {0,
                            // 1}, shown as rows "1 2".
                            dgvDouble.Rows.RemoveAt(i);
                            i--;
                        }
                        else
                        {
                            NO_UP.Add(i);
                        }
                    }
                }

                // Runs only when the file did not exist. The whole list is written even if nothing
                // succeeded, giving an empty ArrayOfUpDouTitle root that later runs can append to.
                if (up != null)
                {
                    XmlSerializer xs = new XmlSerializer(typeof(List<upDouTitle>));
                    StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\upDouTitle.xml");
                    xs.Serialize(sw, up);
                    sw.Close();
                }

                // Failed positions are shown 1-based, so index 0 appears as row 1.
                label45.Text = "您一共选择了修改了 " + upNo + " 个双标题\r\n其中修改成功 " + upOK + " 个\r\n因为没有对大标题作出修改而未修改成功 " + upNO_Big + " 个\r\n未修改成功的有 " + NO_UP.Count + " 个";
                if (NO_UP.Count != 0)
                {
                    label45.Text += "，分别在第 ";
                    for (int ii = 0; ii < NO_UP.Count; ii++)
                    {
                        label45.Text += (NO_UP[ii] + 1) + " ";
                    }
                    label45.Text += "行";
                }
            }
            #endregion
            else
            {
                // xdc stays null when the file is missing, and the lookup below is guarded for
                // that.
                XmlDocument xdc = null;
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\upDouTitle.xml"))
                {
                    xdc = new XmlDocument();
                    xdc.Load(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\upDouTitle.xml");
                }

                int upOK = 0;
                int upNo = 0;

                List<int> NO_UP = new List<int>();
                for (int i = 0; i < dgvDouble.RowCount; i++)
                {
                    if (Convert.ToString(dgvDouble.Rows[i].Cells[5].Value) == "True")
                    {
                        upNo++;

                        dgvDouble.Rows[i].IsSelected = true;
                        dgvDouble.Rows[i].IsCurrent = true;

                        string bsno = Post_UpdateTitle(dgvDouble.Rows[i].Cells[1].Value.ToString(), dgvDouble.Rows[i].Cells[2].Value.ToString(), dgvDouble.Rows[i].Cells[6].Value.ToString());
                        if (bsno.IndexOf("title") > -1 && bsno.Length < 150)
                        {
                            upOK++;
                            // Deletes the record the other mode wrote for this BBid, if one
                            // exists, and saves the file at once.
                            XmlNode xn = xdc == null ? null : xdc.SelectSingleNode("//upDouTitle[@BBid='" + dgvDouble.Rows[i].Cells[6].Value.ToString() + "']");
                            if (xn != null)
                            {
                                XmlNode root = xdc.SelectSingleNode("//ArrayOfUpDouTitle");
                                root.RemoveChild(xn);
                                xdc.Save(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\upDouTitle.xml");
                            }

                            //找到相应的宝贝 将标题修改了
                            UpdateTitleEverywhere(dgvDouble.Rows[i].Cells[6].Value.ToString(), dgvDouble.Rows[i].Cells[2].Value.ToString());

                            XmlDocument xic = new XmlDocument();
                            xic.Load(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\DoubleTitle.xml");
                            xic.SelectSingleNode("//BBDouTitle[@BBid='" + dgvDouble.Rows[i].Cells[6].Value.ToString() + "']").ChildNodes[1].InnerText = dgvDouble.Rows[i].Cells[2].Value.ToString();
                            xic.SelectSingleNode("//BBDouTitle[@BBid='" + dgvDouble.Rows[i].Cells[6].Value.ToString() + "']").ChildNodes[0].InnerText = dgvDouble.Rows[i].Cells[1].Value.ToString();
                            xic.Save(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\DoubleTitle.xml");

                            dgvDouble.Rows.RemoveAt(i);
                            i--;
                        }
                        else
                        {
                            NO_UP.Add(i);
                        }
                    }
                }
                // This mode has no placeholder check, so the summary has no skipped-row count.
                label45.Text = "您一共选择了修改了 " + upNo + " 个双标题\r\n其中修改成功 " + upOK + " 个\r\n未修改成功的有 " + NO_UP.Count + " 个";
                if (NO_UP.Count != 0)
                {
                    label45.Text += "，分别在第 ";
                    for (int ii = 0; ii < NO_UP.Count; ii++)
                    {
                        label45.Text += (NO_UP[ii] + 1) + " ";
                    }
                    label45.Text += "行";
                }

            }
        }

        #region 修改标题微调
        /// <summary>
        /// Sets newTitle on the first entry whose id equals itemId in each of seven places. These
        /// are ItemList, BbxGrid (id in cell 7, title in cell 2), TitleCheckItems, NewListingItems,
        /// and dgv_ling, RealtimeGrid and BsGrid (id in cell 2, title in cell 3). Each loop stops
        /// at its first match. Grid edits are wrapped in BeginUpdate/EndUpdate.
        /// </summary>
        void UpdateTitleEverywhere(string itemId, string newTitle)
        {
            for (int i = 0; i < ItemList.Count; i++)
            {
                if (ItemList[i].BBId == itemId)
                {
                    ItemList[i].BBName = newTitle;
                    break;
                }
            }
            for (int i = 0; i < BbxGrid.RowCount; i++)
            {
                if (BbxGrid.Rows[i].Cells[7].Value.ToString() == itemId)
                {
                    BbxGrid.GridElement.BeginUpdate();
                    BbxGrid.Rows[i].Cells[2].Value = newTitle;
                    BbxGrid.GridElement.EndUpdate();
                    break;
                }
            }
            for (int i = 0; i < TitleCheckItems.Count; i++)
            {
                if (TitleCheckItems[i].bbid == itemId)
                {
                    TitleCheckItems[i].bbName = newTitle;
                    // The length is measured in GB2312 bytes, where a
                    // Chinese character takes 2 bytes, so 30 such characters make 60. bbCD
                    // is only set, on an exact 60.
                    if (Encoding.GetEncoding("gb2312").GetBytes(newTitle).Length == 60)
                    {
                        TitleCheckItems[i].bbCD = "是";
                    }
                    // Splits the title on spaces, ASCII "!" and full-width "！", dropping empty
                    // pieces. A single piece sets bbYK to "是" and anything else sets "否". "A B"
                    // gives two pieces and "否", and an empty title gives zero pieces and also "否".
                    string[] sArr = newTitle.Split(new string[] { " ", "!", "！" }, StringSplitOptions.RemoveEmptyEntries);
                    if (sArr.Length == 1)
                    {
                        TitleCheckItems[i].bbYK = "是";
                    }
                    else
                    {
                        TitleCheckItems[i].bbYK = "否";
                    }

                    break;
                }
            }

            for (int i = 0; i < NewListingItems.Count; i++)
            {
                if (NewListingItems[i].bbID == itemId)
                {
                    NewListingItems[i].bbName = newTitle;
                    break;
                }
            }

            for (int i = 0; i < dgv_ling.RowCount; i++)
            {
                if (Convert.ToString(dgv_ling.Rows[i].Cells[2].Value) == itemId) // the "无数据" row has no id
                {
                    dgv_ling.GridElement.BeginUpdate();
                    dgv_ling.Rows[i].Cells[3].Value = newTitle;
                    dgv_ling.GridElement.EndUpdate();
                    break;
                }
            }

            for (int i = 0; i < RealtimeGrid.RowCount; i++)
            {
                if (RealtimeGrid.Rows[i].Cells[2].Value.ToString() == itemId)
                {
                    RealtimeGrid.GridElement.BeginUpdate();
                    RealtimeGrid.Rows[i].Cells[3].Value = newTitle;
                    RealtimeGrid.GridElement.EndUpdate();
                    break;
                }
            }

            for (int i = 0; i < BsGrid.RowCount; i++)
            {
                if (BsGrid.Rows[i].Cells[2].Value.ToString() == itemId)
                {
                    BsGrid.GridElement.BeginUpdate();
                    BsGrid.Rows[i].Cells[3].Value = newTitle;
                    BsGrid.GridElement.EndUpdate();
                    break;
                }
            }
        }

        #endregion


        //双击打开宝贝链接地址
        private void dgv_ling_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // Header and indicator cells report -1 and are ignored. Cell 4 is passed to
            // Process.Start, which opens it with the shell's default handler.
            if (e.ColumnIndex != -1 && e.RowIndex != -1)
                System.Diagnostics.Process.Start(dgv_ling.Rows[e.RowIndex].Cells[4].Value.ToString());
        }

        /// <summary>
        /// Writes one CSV line per "keyword:rank" entry of each row whose cell 1 is set. The file
        /// uses the system's ANSI code page (Encoding.Default) and a fixed header line. Nothing is
        /// written when the grid is empty or the dialog is cancelled.
        /// </summary>
        private void ExportCategoryResults_Click(object sender, EventArgs e)
        {
            if (CategoryResultGrid.RowCount != 0)
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "(*.csv)|*.csv";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    var sFileName = dialog.FileName;
                    FileStream fs = File.Open(sFileName, FileMode.Create);
                    StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                    string str = "名称,关键词,排名\r\n";
                    for (int i = 0; i < CategoryResultGrid.Rows.Count; i++)
                    {
                        if (CategoryResultGrid.Rows[i].Cells[1].Value != null)
                        {
                            try
                            {
                                // Cell 3 holds CRLF-separated "keyword:rank" lines, and cell 2
                                // supplies the name. Example: "a:3\r\nb:12" with name X yields
                                // "X,a,3" and "X,b,12". Commas in the rank part become spaces. A
                                // line without ":" throws, and the empty catch drops the rest of
                                // that row but keeps lines already added.
                                string[] strs = CategoryResultGrid.Rows[i].Cells[3].Value.ToString().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                                for (int j = 0; j < strs.Length; j++)
                                {
                                    str += UserSession.ToText(CategoryResultGrid.Rows[i].Cells[2].Value).Replace("\r", "").Replace("\n", "").Trim() + ",";
                                    str += strs[j].Split(':')[0].Replace("\r", "").Replace("\n", "") + ",";
                                    str += strs[j].Split(':')[1].Replace("\r", "").Replace("\n", "").Replace(",", " ").Trim();
                                    str += "\r\n";
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                    sw.Write(str);
                    sw.Close();
                    sw.Dispose();
                    fs.Close();
                    fs.Dispose();
                    MessageBox.Show("数据已经成功导出!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Opens the report window and passes it a nested-array string built from the current row's
        /// cell 5 plus ",&lt;TrackTimer.Interval&gt;". Example: "Y-M-D h:m,a:5,b:7,900000" gives
        /// "[[Y,M,D,h,m,900000],[{\"a\":[5]},{\"b\":[7]}]]". With no keyword matched, the result
        /// ends in ",[]]".
        /// </summary>
        private void sdgv_CBB_CommandCellClick(object sender, EventArgs e)
        {
            frmReport report = frmReport.CreateIntance();
            report.Show();
            string content = CategoryResultGrid.Rows[CategoryResultGrid.CurrentCell.RowIndex].Cells[5].Value.ToString() + "," + TrackTimer.Interval;//当前行需要提交的数据
            List<string> lstgj = currentQuery.gj;
            string data = "[[";//提交的数据
            // The first comma-separated field is broken on "-", space and ":" into the leading
            // numbers of the first array. The text after the last comma (the interval) closes that
            // array.
            foreach (var s in content.Split(',')[0].Split(new string[] { "-", " ", ":" }, StringSplitOptions.RemoveEmptyEntries))//日期添加
            {
                data = data + s + ",";
            }
            int i = content.LastIndexOf(',');
            data = data + content.Substring(i + 1) + "],[";
            for (int j = 0; j < lstgj.Count; j++)
            {
                string str = content;
                // Splitting on "keyword:" leaves one piece per occurrence after the first element.
                // Each value is the text up to the next comma. The appended interval guarantees a
                // comma after the last value, which Substring(0, m) relies on.
                string[] strgj = str.Split(new string[] { lstgj[j] + ":" }, StringSplitOptions.RemoveEmptyEntries);
                if (strgj.Length > 1)//检测相应的关键词数据是否存在于此次记录相应关键词数据  存在则添加至提交数据data中  若不存在则跳过此次循环
                {
                    data = data + "{\"" + lstgj[j] + "\":[";
                    for (int k = 1; k < strgj.Length; k++)
                    {
                        int m = strgj[k].IndexOf(',');
                        data = data + strgj[k].Substring(0, m) + ",";
                    }
                    // Inserts "]}" before the trailing comma, turning "{\"a\":[5," into
                    // "{\"a\":[5]},".
                    data = data.Insert((data.Length - 1), "]}");
                }
            }
            data = data.TrimEnd(',') + "]]";
            report.setData(data);
        }

        /// <summary>
        /// Blanks the rank column so the new round's results replace the old ones. It then starts
        /// RunSearch2 on a background thread with currentQuery.
        /// </summary>
        private void TrackTimer_Tick(object sender, EventArgs e)
        {
            //查询前删除表格内的所有数据
            CategoryResultGrid.GridElement.BeginUpdate();
            for (int i = 0; i < CategoryResultGrid.RowCount; i++)
            {
                CategoryResultGrid.Rows[i].Cells[3].Value = "";
            }
            CategoryResultGrid.GridElement.EndUpdate();
            //启动查询子线程
            Thread t = new Thread(new ParameterizedThreadStart(RunSearch2));
            t.IsBackground = true;
            t.Start(currentQuery);
        }

        private void radBtnAction_Click(object sender, EventArgs e)
        {
            if (CategoryResultGrid.RowCount == 0)
            {
                MessageBox.Show("开始查询后，才能设定追踪间隔时间，请先点击查询！\r\n如果您已经点击查询过，但没有查出任何数据，请更换查询PV区间值", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {

                // Interval in milliseconds is (3 + index) × 5 minutes: index 0 gives 900000 (15
                // minutes) and index 1 gives 20 minutes. countdownSeconds then starts at 900 for
                // index 0.
                TrackTimer.Interval = (3 + radCmbSpan.SelectedIndex) * 300000;
                countdownSeconds = TrackTimer.Interval / 1000;
                // RoundCountLabel shows the current round and ling the one after it, the same
                // pairing TickTimer_Tick keeps.
                ling.Text = "2次";
                RoundCountLabel.Text = "1";
                // ParseCount is 0 while tracking runs and 1 after radBtnEnd_Click.
                ParseCount = 0;
                radBtnAction.Enabled = false;
                panel1.Visible = true;
                TrackTimer.Start();
                TickTimer.Start();
            }
        }

        private void radBtnEnd_Click(object sender, EventArgs e)
        {
            radBtnAction.Enabled = true;
            ParseCount = 1;
            TickTimer.Stop();
            TrackTimer.Stop();
        }

        /// <summary>
        /// Runs separately from TrackTimer and stays in step only because both start together. At
        /// zero it reloads the full interval and advances both round labels.
        /// </summary>
        private void TickTimer_Tick(object sender, EventArgs e)
        {
            countdownSeconds--;
            if (countdownSeconds == 0)
            {
                countdownSeconds = TrackTimer.Interval / 1000;
                RoundCountLabel.Text = (ConvertHelper.GetInteger(RoundCountLabel.Text) + 1).ToString();
                ling.Text = (ConvertHelper.GetInteger(RoundCountLabel.Text) + 1).ToString() + "次";
            }
            CountdownLabel.Text = FormatCountdown(countdownSeconds);
        }
        private string FormatCountdown(int seconds)
        {
            // 905 seconds gives "15分5秒".
            return (seconds / 60) + "分" + (seconds % 60) + "秒";
        }

        /// <summary>
        /// The button text doubles as the state. The start text launches a worker. Any other text
        /// sets downloadActive to 0, and the worker notices this only after its current request
        /// returns.
        /// </summary>
        private void DownloadButton_Click(object sender, EventArgs e)
        {
            if (DownloadButton.Text == "下载天猫搜索数据")
            {
                TmallKeywordGrid.Rows.Clear();
                DownloadButton.Text = "下载中....";
                Thread thread = new Thread(DownloadTmallSearch);
                thread.IsBackground = true;
                thread.Start();
            }
            else
            {
                downloadActive = 0;
                DownloadButton.Text = "下载天猫搜索数据";
            }
        }

        /// <summary>
        /// Requests 100 records at a time at growing offsets with the session key and cookie. It
        /// keeps keywords from records whose ref_type carries the marker text and whose link has a
        /// "&amp;q=" parameter. Duplicates and blanks are dropped. All keywords gathered are handed
        /// to the UI thread once the loop ends, including after a cancel or an error.
        /// </summary>
        private void DownloadTmallSearch()
        {
            List<string> strlist = new List<string>();
            HttpWebAgent http = new HttpWebAgent();
            int pn = 0;
            downloadActive = 1;
            // pn set to 1 marks the end. Otherwise the offset grows by 100 per request, so the
            // loop only ends on a short or recordless reply, a failed request or a cancel.
            while (pn != 1)
            {
                string url = "http://api.linezing.com/=/view/recent/~/~?p4p=0&limit=100&offset=" + pn + "&_s=" + UserSession.SearchSessionKey + "&_c=OR.C%5B9%5D";
                pn += 100;
                http.Url = url;
                http.Cookie = UserSession.SessionCookie;
                string httpStr = "";
                try
                {
                    byte[] bytes = http.UploadData();
                    // A reply under 70 bytes is taken as the end of the data. The cancel check
                    // comes after the request, so a cancel waits for the request in flight.
                    if (bytes.Length < 70)
                    {
                        pn = 1;
                        break;
                    }
                    if (downloadActive == 0)
                    {
                        break;
                    }
                    httpStr = Encoding.UTF8.GetString(bytes);
                    // Each piece after the first is one record. Fewer than two pieces means no
                    // records, which ends the loop after this pass.
                    string[] strarr = httpStr.Split(new string[] { "{\"im\"" }, StringSplitOptions.RemoveEmptyEntries);
                    if (strarr.Length < 2)
                    {
                        pn = 1;
                    }
                    for (int i = 1; i < strarr.Length; i++)
                    {
                        if (downloadActive == 0)
                        {
                            break;
                        }
                        int j = strarr[i].IndexOf("ref_type\":\"天猫搜索");
                        int k = strarr[i].IndexOf("&q=");
                        if (j != -1 && k != -1)
                        {
                            // The keyword runs from after "&q=" to the next "&" and is URL-decoded
                            // as GB2312. For "...&q=abc&x=1" this gives "abc". If no "&" follows,
                            // Substring throws and the catch ends the download.
                            int m = strarr[i].IndexOf("&", k + 1);
                            string key = HttpUtility.UrlDecode(strarr[i].Substring(k + 3, m - k - 3), Encoding.GetEncoding("gb2312"));

                            if (!strlist.Contains(key) && key.Trim() != "")
                                strlist.Add(key);
                        }
                    }

                }
                catch
                {
                    // Any failure ends the loop, but keywords already gathered are still delivered
                    // below.
                    pn = 1;
                }

            }

            // Invoke blocks this thread until AddKeywordRows has run on the UI thread.
            this.Invoke(new AddKeywordsCallback(AddKeywordRows), strlist);
        }

        /// <summary>
        /// Appends each keyword as a new row numbered from 1 after any existing rows, then restores
        /// the button's start text.
        /// </summary>
        void AddKeywordRows(List<string> strlist)
        {
            for (int i = 0; i < strlist.Count; i++)
            {
                int j = TmallKeywordGrid.RowCount;
                TmallKeywordGrid.RowCount++;
                TmallKeywordGrid.Rows[j].Cells[0].Value = j + 1;
                TmallKeywordGrid.Rows[j].Cells[1].Value = strlist[i];
            }
            DownloadButton.Text = "下载天猫搜索数据";
        }
        #region 关键词追踪

        private void rBTmallZ_Click(object sender, EventArgs e)
        {
            // A disabled start button marks another tracking run in progress, so this one refuses
            // to start.
            if(!rBtn_Tmall_Start.Enabled)
                 MessageBox.Show("关键词追踪正在进行中，不能使用此功能。\r\n若想重新开始，请点击“结束”按钮来结束本次关键词追踪", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            if (TmallKeywordGrid.RowCount == 0)
                MessageBox.Show("请先下载天猫搜索数据", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                if (rBTmallZ.Text == "追踪选中关键词")
                {
                    // Only checked rows are taken, with cell 2 compared case-insensitively to
                    // "TRUE". Keywords are trimmed and duplicates skipped.
                    groupKeys.Clear();
                    TmallResultGrid.Rows.Clear();

                    for (int i = 0; i < TmallKeywordGrid.RowCount; i++)
                    {
                        if (Convert.ToString(TmallKeywordGrid.Rows[i].Cells[2].Value).ToUpper() == "TRUE" && !groupKeys.Contains(TmallKeywordGrid.Rows[i].Cells[1].Value.ToString().Trim()))
                            groupKeys.Add(TmallKeywordGrid.Rows[i].Cells[1].Value.ToString().Trim());
                    }

                    if (groupKeys.Count == 0)
                    {
                        MessageBox.Show("请选择要追踪的关键词", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    rBTmallZ.Text = "正在查询";
                    // Appended after the empty check, the page limit becomes the last entry.
                    // TrackKeywordRanks reads it from there and its loop stops before it, so it is
                    // never searched as a keyword.
                    groupKeys.Add(textBox1.Text.Trim());
                    searchRound = 1;
                    Thread thread = new Thread(TrackKeywordRanks);
                    thread.IsBackground = true;
                    thread.Start();
                }
                else
                {
                    // The button offers a new run only when the worker has ended (ResetTrackState),
                    // so a new run never clears groupKeys under a worker still running.
                    rBTmallZ.Text = "正在停止";
                    // Workers poll searchRound and exit their loops when it is 0. The button keeps
                    // "正在停止" until ResetTrackState runs.
                    searchRound = 0;
                }
        }

        /// <summary>
        /// Searches each keyword in groupKeys, reading up to the page limit and following each
        /// page's next link. Every product whose shop link text equals UserSession.DataFolder is
        /// reported with its page and position. Rows are added on the UI thread through
        /// AddOrUpdateRankRow.
        /// </summary>
        private void TrackKeywordRanks()
        {
            // The limit is capped at 20, so 35 gives 20 and 5 gives 5. With 0, a keyword whose
            // result has a page counter reads no pages, while one without a counter still reads
            // one.
            int page = ConvertHelper.GetInteger(groupKeys[groupKeys.Count - 1]);
            int pageNo = page > 20 ? 20 : page;
            for (int i = 0; i < groupKeys.Count - 1; i++)
            {
                string keyword = groupKeys[i];
                if (searchRound == 0)
                {
                    break;
                }
                // Reset for every keyword because the page counter of the previous keyword may
                // have lowered it.
                pageNo = page > 20 ? 20 : page;
                string urlStr = "http://list.tmall.com/search_product.htm?q=" + System.Web.HttpUtility.UrlEncode(keyword, Encoding.GetEncoding("gb2312")) + "&type=p&style=&cat=all&sort=rq";
                string str = HtmlFetcher.GetHtmlString(urlStr);

                // An empty reply is fetched once more before parsing.
                if (str == "")
                    str = HtmlFetcher.GetHtmlString(urlStr);
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(str);

                HtmlAgilityPack.HtmlNode htn = doc.DocumentNode;

                HtmlAgilityPack.HtmlNode nextNode = htn.SelectSingleNode("//b[@class='ui-page-s-len']");
                if (nextNode != null)
                {
                    // The counter text after its first two characters is read as the total page
                    // count, and the smaller of that and the limit wins. A limit of 20 with a
                    // count of 7 reads 7 pages. Without a counter only the first page is read.
                    int pageNo2 = ConvertHelper.GetInteger(nextNode.InnerText.Trim().Substring(2));
                    if (pageNo2 != 0 && pageNo2 < pageNo)
                        pageNo = pageNo2;
                }
                else
                    pageNo = 1;

                for (int j = 0; j < pageNo; j++)
                {
                    if (searchRound == 0)
                    {
                        break;
                    }
                    this.Invoke(new KeywordPageSearchHandler(ShowTrackProgress), keyword, j + 1);

                    // htn starts as the first result page and is replaced by the next page at the
                    // end of each pass.
                    HtmlAgilityPack.HtmlNodeCollection hnc = htn.SelectNodes("//div[@class='product']");

                    for (int k = 0; hnc != null && k < hnc.Count; k++)
                    {
                        try
                        {
                            if (searchRound == 0)
                            {
                                break;
                            }
                            string tmall = "";
                            string bbid = "";
                            string bbpic = "";
                            string bbname = "";
                            HtmlAgilityPack.HtmlNode hn_tmall = hnc[k].SelectSingleNode("./div/div[@class='productShop']/a");
                            if (hn_tmall != null)
                                tmall = hn_tmall.InnerText.Trim();

                            // Products from other shops are skipped, but k still counts them, so
                            // positions are ranks among all products on the page.
                            if (tmall != UserSession.DataFolder)
                                continue;

                            HtmlAgilityPack.HtmlNode hn_bbname = hnc[k].SelectSingleNode("./div/p[@class='productTitle']/a");
                            string href = "";
                            if (hn_bbname != null)
                            {
                                href = hn_bbname.Attributes["href"].Value.Trim();
                                // The item id is the value after "?id=" or "&id=", cut at the next
                                // "&". "...?id=123&x=1" gives "123". A link without either marker
                                // is skipped.
                                string[] str1 = href.Split(new string[] { "?id=", "&id=" }, StringSplitOptions.RemoveEmptyEntries);
                                if (str1.Length == 1)//不是天猫的连接
                                {
                                    continue;
                                }

                                bbname = hn_bbname.InnerText;

                                int p = str1[1].IndexOf('&');
                                if (p == -1)
                                    bbid = str1[1].Trim();
                                else
                                    bbid = str1[1].Substring(0, p);
                            }
                            else
                                continue;

                            // Products without an image are skipped, so they are never reported.
                            HtmlAgilityPack.HtmlNode hn_bbpic = hnc[k].SelectSingleNode("./div/div/a/img");
                            if (hn_bbpic == null)
                                continue;
                            bbpic = hn_bbpic.Attributes["src"].Value.Trim();

                            // Reports page j+1 and position k+1. The third product on page 2 is
                            // reported as 2 and 3.
                            object[] obj = new object[] { bbname, keyword, j + 1, k + 1, bbpic, bbid };
                            this.Invoke(new AddRankRowCallback(AddOrUpdateRankRow), obj);
                        }
                        catch
                        {
                        }
                        // Pauses 30 ms after each product.
                        Thread.Sleep(30);
                    }

                    HtmlAgilityPack.HtmlNode nextNode3 = htn.SelectSingleNode("//a[@class='ui-page-s-next']");
                    if (nextNode3 != null)
                    {
                        // The next-page href is appended to the search path after "&amp;" is
                        // unescaped. With no next link, the keyword ends early.
                        string nextUrl = "http://list.tmall.com//search_product.htm" + nextNode3.Attributes["href"].Value.Replace("&amp;", "&");
                        str = HtmlFetcher.GetHtmlString(nextUrl);
                        doc.LoadHtml(str);

                        htn = doc.DocumentNode;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // Runs whether the loop finished or was stopped. It restores the button text so a new
            // run can start.
            this.Invoke(new ResetStateCallback(ResetTrackState));
        }

        void ShowTrackProgress(string keyword, int page)
        {
            lbl_Tmall_State.Text = "【" + keyword + "】正在查询" + page + "页";
        }

        /// <summary>
        /// Puts the tracking button and status label back to their idle text.
        /// </summary>
        void ResetTrackState()
        {
            rBTmallZ.Text = "追踪选中关键词";
            lbl_Tmall_State.Text = "就绪";
        }
        #endregion
    }
}
