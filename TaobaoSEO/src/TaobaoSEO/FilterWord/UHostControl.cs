/*
 * Lets a user pick a category from three cascading combo boxes filled from local XML files, scrape
 * keyword rows for that category from a fetched HTML page, and show them in the dgvtui grid. Saved
 * categories live in the SQLite table LMHostCK, filtered by UserSession.DataFolder. On load a
 * background thread reads them, scrapes each saved URL through GetHot, and passes rows and status
 * text to the UI thread with Invoke through the private delegates. radButton5 starts a similar
 * scrape for the current selection, radButton6 saves the selection, and the groupBox1 overlay
 * lists saved categories for deletion. Checked grid rows can be exported to CSV or TXT.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using userLib;
using Telerik.WinControls.UI;
using ZalroLio.Common;
using System.Net;
using System.Xml;

using System.Runtime.InteropServices;
using HtmlAgilityPack;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;
using System.Threading;

namespace TaobaoSEO.FilterWord
{
    public partial class UHostControl : UserControl
    {
        /// <summary>
        /// Grid setup has to run after InitializeComponent, because SetGridView looks up the
        /// designer column "column1" in each grid.
        /// </summary>
        public UHostControl()
        {
            InitializeComponent();
            // Both grids get the same template settings and the red row rule for category header
            // rows.
            SetGridView(dgvtui);
            SetGridView(gdv1);
            //合并产品到父窗口
            groupBox1.Parent = this;
            // The designer places groupBox1 inside dgvtui. After it is moved onto the control
            // itself it is positioned over the grid; linkLabel6 reuses the same point when it
            // reopens the box.
            groupBox1.Location = new Point(155, 210);
            // A reparented groupBox1 is appended last to Controls, which is the bottom of the
            // WinForms z-order, so without this it would be drawn behind dgvtui.
            groupBox1.BringToFront();
            // Picking the first fixed first-level item raises cmbLM1_SelectedIndexChanged, which
            // fills cmbLM2 before the user touches anything.
            cmbLM1.SelectedIndex = 0;
        }
      /// <summary>
      /// One helper serves both the load-time worker thread and the UI handlers.
      /// FailIfMissing=false lets SQLite create the database file if it does not exist.
      /// </summary>
      SQLiteDBHelper sqliteDBHelper= new SQLiteDBHelper(Application.StartupPath + @"\DB\pagedata130722.db;Pooling=true;FailIfMissing=false");
        /// <summary>
        /// The saved categories are fetched on a worker thread so network scraping does not freeze
        /// the UI. IsBackground keeps that thread from holding the process open on exit.
        /// </summary>
        private void UHostControl_Load(object sender, EventArgs e)
        {
            Thread tu = new Thread(GetRecommendClass);
            tu.IsBackground = true;
            tu.Start();
        }

        /// <summary>
        /// Runs on the worker thread started in UHostControl_Load and drives label1 through ForSo
        /// status codes: 1 fetching, 2 done, 3 nothing saved, 0 hide. For each saved category it
        /// adds a header row first, then that category's keyword rows. Hiding label1 at the end is
        /// what lets radButton5_Click start a new scrape.
        /// </summary>
        void GetRecommendClass()
        {
            DataTable dtU = sqliteDBHelper.ExecuteDataTable("select lmName,url from LMHostCK where userName=@userName", new SQLiteParameter[] { new SQLiteParameter("@userName", UserSession.DataFolder) });
            // label1 and dgvtui belong to the UI thread, so every change from here goes through
            // this.Invoke with a delegate.
            StatusCallback si = new StatusCallback(ForSo);
            if (dtU != null && dtU.Rows.Count != 0)
            {
                // The pauses keep each status text on screen long enough to be read before the
                // next one replaces it.
                Thread.Sleep(1000);
                this.Invoke(si,1);
                FillRowCallback s1 = new FillRowCallback(ForGetData);
                for (int i = 0; i < dtU.Rows.Count; i++)
                {
                    string lmName = dtU.Rows[i]["lmName"].ToString();
                    // With ispass false the name is written as a header row. A stored name "A&B"
                    // fills cells 1 and 2 after the split in ForGetData.
                    this.Invoke(s1, lmName, false);
                    // GetHot does the network fetch and parsing here on the worker thread. It
                    // returns null when the page has no title spans.
                    List<List<string>> List = GetHot(dtU.Rows[i]["url"].ToString());
                    // Invoke rethrows on this thread any exception raised by ForGetData, such as
                    // reading Count on a null list. Swallowing it lets the loop go on to the next
                    // saved category.
                    try
                    {
                        this.Invoke(s1, List, true);
                    }
                    catch { }
                }
                // Shows the finished text for one second, then hides label1. Code 0 is the only
                // status that clears the busy state.
                this.Invoke(si,2);
                Thread.Sleep(1000);
                this.Invoke(si, 0);
            }
            else
            {
                Thread.Sleep(1500);
                this.Invoke(si, 3);
                Thread.Sleep(1500);
                this.Invoke(si, 0);
            }

        }

        /// <summary>
        /// Has two modes chosen by ispass. When true, o is a list of four-string rows that are
        /// appended under the current header. Their sequence numbers restart at 1 for each
        /// category, so column 0 is not unique across the grid. When false, o is a category name
        /// whose '&amp;'-separated parts fill one header row.
        /// </summary>
        private void ForGetData(object o, bool ispass)
        {
            if (ispass)
            {
                List<List<string>> ResultList = (List<List<string>>)o;
                for (int i = 0; i < ResultList.Count; i++)
                {
                    // RowCount++ yields the old count, which is the index of the newly added row.
                    // With 5 rows, rowNo is 5 and the grid then has 6 rows.
                    int rowNo = dgvtui.RowCount++;
                    dgvtui.Rows[rowNo].Cells[0].Value = i + 1;
                    dgvtui.Rows[rowNo].Cells[1].Value = ResultList[i][0];
                    dgvtui.Rows[rowNo].Cells[2].Value = ResultList[i][1];
                    dgvtui.Rows[rowNo].Cells[3].Value = ResultList[i][2];
                    dgvtui.Rows[rowNo].Cells[4].Value = ResultList[i][3];
                }
       
            }
            else
            {
                string[] aa = o.ToString().Split('&');
                int rowNum = dgvtui.RowCount++;
                // The label text contains 类目名称, which matches the Contains rule added in
                // SetGridView, so header rows are painted red.
                dgvtui.Rows[rowNum].Cells[0].Value = "类目名称：";
                for (int ii = 0; ii < aa.Length; ii++)
                {
                    // Names saved by radButton6 have two or three parts, which fill cells 1–2 or
                    // 1–3. Column 0 keeps the label.
                    dgvtui.Rows[rowNum].Cells[ii + 1].Value = aa[ii];
                }
            }
        }
        /// <summary>
        /// Maps status codes to label1. Only 0 hides it, and radButton5_Click treats a visible
        /// label as "still loading". Codes other than 0–3 change nothing.
        /// </summary>
        private void ForSo(int sta)
        {
            if (sta == 0)
                label1.Visible = false;
            else if (sta == 1)
                label1.Text = "正在获取关键词...";
            else if (sta == 2)
                label1.Text = "获取完成";
            else if (sta == 3)
                label1.Text = "您没有设置过推荐设置";
        }
        /// <summary>
        /// 窗体Gridview初始化
        /// </summary>
        /// <param name="radGridView"></param>
        private void SetGridView(RadGridView radGridView)
        {
            // Any failure here, such as a grid without a "column1" column, is swallowed and leaves
            // the remaining settings unapplied.
            try
            {
                radGridView.MasterGridViewTemplate.ShowRowHeaderColumn = false;
                radGridView.MasterGridViewTemplate.AllowAddNewRow = false;
                radGridView.MasterGridViewTemplate.AllowCellContextMenu = false;
                radGridView.MasterGridViewTemplate.AllowColumnHeaderContextMenu = false;
                radGridView.MasterGridViewTemplate.AllowColumnResize = true;
                radGridView.MasterGridViewTemplate.AllowRowResize = true;
                // Sorting is turned off so header rows stay above the keyword rows that follow
                // them.
                radGridView.EnableSorting = false;
                radGridView.ShowGroupPanel = false;
                radGridView.MasterGridViewTemplate.AllowColumnReorder = false;
                // Fill mode stretches the columns to the grid width and scales the designer widths
                // proportionally.
                radGridView.MasterGridViewTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
                // Checking the count keeps a repeated call on the same grid from stacking a second
                // identical rule.
                if (radGridView.Columns["column1"].ConditionalFormattingObjectList.Count == 0)
                {
                    // The rule matches cells in column1 whose text contains 类目名称, which is the
                    // header label written by ForGetData. The final true applies the colour to the
                    // whole row; the name string is only a label.
                    ConditionalFormattingObject c = new ConditionalFormattingObject("Green, applied to cells only", ConditionTypes.Contains, "类目名称", "", true);
                    c.RowForeColor = Color.Red;
                    radGridView.Columns["column1"].ConditionalFormattingObjectList.Add(c);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Two flags guard this handler. A visible label1 means the load-time thread is still
        /// working, and the button text "开始推荐" means no GetKey thread is running. While the text
        /// reads "推荐中..." further clicks do nothing until ForBeigin restores it.
        /// </summary>
        private void radButton5_Click(object sender, EventArgs e)
        {
            if (label1.Visible)
            {
                MessageBox.Show("正在获取中，请稍等", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

             // Index 0 is the blank placeholder row that cmbLM1_SelectedIndexChanged inserts, so
             // both 0 and -1 mean no second-level category is chosen.
             if (cmbLM2.SelectedIndex == -1 || cmbLM2.SelectedIndex == 0)
            {
                MessageBox.Show("请选择二级类目！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (radButton5.Text=="开始推荐")
            {
                try
                {
                    // Clearing before the thread starts makes the new results replace everything,
                    // including rows added by GetRecommendClass.
                    dgvtui.Rows.Clear();
                    Thread tui = new Thread(GetKey);
                    tui.IsBackground = true;
                    tui.Start();
                    radButton5.Text = "推荐中...";
                }
                catch (Exception ex)
                {
                   
                    MessageBox.Show(ex.Message+"开始的地方");
                }
            }
        }
        /// <summary>
        /// Worker-thread scrape for the current combo selection. It uses the cmbLM2 URL when no
        /// third level is chosen, otherwise the cmbLM3 URL with its final eight characters removed,
        /// and appends a fixed query string either way. Each title span on the page becomes one row
        /// of four texts sent to FillRadGridView. The two branches differ only in the URL source
        /// and the error suffix.
        /// </summary>
        void GetKey()
        {
            try
            {
                HtmlDocument doc = null;
                HtmlNodeCollection hnc = null;
                HtmlNode nodes = null;
                // As with cmbLM2, index 0 is the blank placeholder, so 0 and -1 both fall back to
                // the second-level URL.
                if (cmbLM3.SelectedIndex == 0 || cmbLM3.SelectedIndex == -1)
                {
                    // SelectedValue is the lmUrl text loaded from erji.xml, as set by ValueMember.
                    string url0 = cmbLM2.SelectedValue + "&show=focus&up=true&ad_id=&am_id=&cm_id=&pm_id=";
                    string html0 = HtmlFetcher.GetHtmlString(url0);
                    doc = new HtmlDocument();
                    doc.LoadHtml(html0);
                    if (doc == null)
                    {
                        MessageBox.Show("这里错误了");
                        return;
                    }
                    HtmlNode htmlNode0 = doc.DocumentNode;
                    hnc = htmlNode0.SelectNodes("//span[@class='title']");//标题
                    if (hnc != null)
                    {
                        for (int i = 0; i < hnc.Count; i++)
                        {
                            try
                            {
                                // ".." selects the title span's parent element, and the focus and
                                // grow spans are read relative to it. The per-row try lets one
                                // malformed row show a message without ending the loop.
                                nodes = hnc[i].SelectSingleNode("..");//tbody 总数量
                                string a = nodes.InnerHtml;
                                HtmlNodeCollection hnc2 = nodes.SelectNodes("./span[@class='grow']");
                                AddRowCallback d = new AddRowCallback(FillRadGridView);
                                // The four values are the link text, the focus figure, and the em
                                // text of the first and second grow spans, in that order. They
                                // land in grid columns 1–4.
                                this.Invoke(d, hnc[i].SelectSingleNode("./a").InnerText, nodes.SelectSingleNode("./span[@class='focus']/em").InnerText, hnc2[0].SelectSingleNode("./em").InnerText, hnc2[1].SelectSingleNode("./em").InnerText);
                                Thread.Sleep(50);//请根据实际情况修改延迟的时间，有助于在网速慢的情况下也能尽量采集到更多的数据，但在网速慢的情况下有可能会出现假死

                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message + "一级");
                            }
                        }
                    }

                }
                else
                {
                    // A cmbLM3 value shorter than eight characters makes Substring throw. The
                    // outer catch then shows the message and still resets the button.
                    string url = cmbLM3.SelectedValue.ToString().Substring(0, cmbLM3.SelectedValue.ToString().Length - 8) + "&show=focus&up=true&ad_id=&am_id=&cm_id=&pm_id=";
                    string html = HtmlFetcher.GetHtmlString(url);
                    doc = new HtmlDocument();
                    doc.LoadHtml(html);
                    if (doc == null)
                    {
                        MessageBox.Show("这里错误了");
                        return;
                    }
                    HtmlNode htmlNode = doc.DocumentNode;
                    hnc = htmlNode.SelectNodes("//span[@class='title']");//标题
                    if (hnc != null)
                    {
                        for (int i = 0; i < hnc.Count; i++)
                        {
                            try
                            {
                                nodes = hnc[i].SelectSingleNode("..");//tbody 总数量
                                HtmlNodeCollection hnc2 = nodes.SelectNodes("./span[@class='grow']");
                                AddRowCallback d = new AddRowCallback(FillRadGridView);
                                this.Invoke(d, hnc[i].SelectSingleNode("./a").InnerText, nodes.SelectSingleNode("./span[@class='focus']/em").InnerText, hnc2[0].SelectSingleNode("./em").InnerText, hnc2[1].SelectSingleNode("./em").InnerText);
                                Thread.Sleep(50);//请根据实际情况修改延迟的时间，有助于在网速慢的情况下也能尽量采集到更多的数据，但在网速慢的情况下有可能会出现假死

                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message + "二级");
                            }
                        }
                    }

                }

                // The button text is reset when the fetch runs to its end; the catch below resets
                // it as well, so radButton5_Click can start again after a failed fetch.
                ResetButtonCallback d1 = new ResetButtonCallback(ForBeigin);
                this.Invoke(d1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Resetting here as well means a failed fetch does not leave radButton5 stuck in
                // its busy text.
                this.Invoke(new ResetButtonCallback(ForBeigin));
            }
        }

        /// <summary>
        /// Runs on the UI thread through AddRowCallback. Unlike ForGetData, the sequence number
        /// here is grid-wide: with 3 rows present, rowNum is 3 and cell 0 becomes 4. Each value is
        /// trimmed of surrounding whitespace, and the checkbox column is left unset.
        /// </summary>
        private void FillRadGridView(string str, string str1, string str2, string str3)
        {
            try
            {
                int rowNum = dgvtui.RowCount;
                dgvtui.RowCount++;
                dgvtui.Rows[rowNum].Cells[0].Value = rowNum + 1;
                dgvtui.Rows[rowNum].Cells[1].Value = str.Trim();
                dgvtui.Rows[rowNum].Cells[2].Value = str1.Trim();
                dgvtui.Rows[rowNum].Cells[3].Value = str2.Trim();
                dgvtui.Rows[rowNum].Cells[4].Value = str3.Trim();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message+"填充");
            }
        }
        /// <summary>
        /// The text must match the literal compared in radButton5_Click exactly, or the button
        /// would stay blocked.
        /// </summary>
        private void ForBeigin() => radButton5.Text = "开始推荐";
        /// <summary>
        /// 获取热词
        /// </summary>
        /// <param name="url"></param>
        private List<List<string>> GetHot( string url)
        {
            // Uses the same page structure as GetKey but collects the rows instead of invoking, so
            // it can run off the UI thread. It returns null when no title span exists; otherwise
            // it returns a list, which may be empty.
            string HtmlCode = HtmlFetcher.GetHtmlString(url);
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(HtmlCode);
            HtmlNode htmlNode = doc.DocumentNode;
            HtmlNodeCollection hnc = htmlNode.SelectNodes("//span[@class='title']");//标题
            List<List<string>> onelist= new List<List<string>>();
         
            if (hnc != null)
            {

                List<string> sernlist=null;
                for (int i = 0; i < hnc.Count; i++)
                {
                    try
                    {
                        // A fresh list per row means a row that fails partway is dropped by the
                        // continue below. Every returned inner list has exactly four entries, in
                        // the order ForGetData reads them.
                        sernlist =new List<string>();
                        HtmlNode nodes = hnc[i].SelectSingleNode("..");//tbody 总数量
                        string a = nodes.InnerHtml;
                        HtmlNodeCollection hnc2 = nodes.SelectNodes("./span[@class='grow']");
                        
                        sernlist.Add(hnc[i].SelectSingleNode("./a").InnerText);
                        sernlist.Add(nodes.SelectSingleNode("./span[@class='focus']/em").InnerText);
                        sernlist.Add(hnc2[0].SelectSingleNode("./em").InnerText);
                        sernlist.Add( hnc2[1].SelectSingleNode("./em").InnerText);

                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    onelist.Add(sernlist );
                }
                return onelist;
            }
            else
                return null;
        }


        /// <summary>
        /// 使用Get方式获取HTML
        /// </summary>
        /// <param name="url"></param>
        /// <param name="cookies"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static string GetHtml_GET(String url, string cookies, Encoding encoding)
        {
            // Sends a GET with the caller's cookie string, a fixed User-Agent and a fixed Referer,
            // then decodes the body with the given encoding rather than the charset the response
            // declares.
            String str = "";
            try
            {
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                request.Method = "GET";
                request.ContentType = "application/json; charset=utf-8";
                // Headers.Add(string) takes a single "name:value" line, so the cookie header is
                // built by concatenation. A null cookies argument throws at Trim.
                request.Headers.Add("cookie:" + cookies.Trim());
                request.UserAgent = "Mozilla/5.0 (Windows NT 5.1) AppleWebKit/537.1 (KHTML, like Gecko) Chrome/21.0.1180.89 Safari/537.1";
                request.Referer = "http://mofang.taobao.com/s/app/basic";
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                StreamReader stream = new StreamReader(response.GetResponseStream(), encoding);
                str = stream.ReadToEnd();
                stream.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception that carries only the original message.
                throw new Exception(ex.Message);
            }

            return str;
        }

        /// <summary>
        /// Saves the current selection as a recommended category for this user. The URL is built
        /// exactly as in GetKey. The name joins the visible combo texts with '&amp;', for example
        /// "A&amp;B" or "A&amp;B&amp;C"; ForGetData later splits it on '&amp;', and linkLabel6
        /// shows it with "&gt;&gt;".
        /// </summary>
        private void radButton6_Click(object sender, EventArgs e)
        {
            
            string murl = "";
            string mname = "";
            if (cmbLM2.SelectedIndex == -1 || cmbLM2.SelectedIndex == 0)
            {
                MessageBox.Show("请选择二级类目！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if(cmbLM3.SelectedIndex == 0 || cmbLM3.SelectedIndex == -1)
            {
               murl = cmbLM2.SelectedValue + "&show=focus&up=true&ad_id=&am_id=&cm_id=&pm_id=";
               mname = cmbLM1.Text + "&" + cmbLM2.Text;
            }
            else
            {
               murl = cmbLM3.SelectedValue.ToString().Substring(0, cmbLM3.SelectedValue.ToString().Length - 8) + "&show=focus&up=true&ad_id=&am_id=&cm_id=&pm_id=";
                mname = cmbLM1.Text + "&" + cmbLM2.Text + "&" + cmbLM3.Text;
            }
            DataTable dtU = sqliteDBHelper.ExecuteDataTable("select lmName,url from LMHostCK where userName=@userName", new SQLiteParameter[] { new SQLiteParameter("@userName", UserSession.DataFolder) });

            // DataTable.Select takes a filter expression in which a single quote inside a literal
            // is written as two, hence the Replace. Names are compared only within this user's
            // rows.
            if(dtU.Select("lmName='"+mname.Replace("'", "''")+"'").Length!=0)
            {
                MessageBox.Show("推荐列表中已经存在此类目，请勿重复添加", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
             

           string Sql = "INSERT INTO LMHostCK (lmName,url,userName) values (@lmName,@url,@userName)";
                SQLiteParameter[] parm = { 
                      new SQLiteParameter("@lmName", mname),
                         new SQLiteParameter("@url", murl) ,
                         new SQLiteParameter("@userName", UserSession.DataFolder)
                                  };
                // A success message appears only when the insert reports at least one affected
                // row; otherwise the handler ends silently.
                if ( sqliteDBHelper.ExecuteNonQuery(Sql, parm) > 0)
                {
                    MessageBox.Show("设置成功", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
        }

        /// <summary>
        /// Exports the checked rows of dgvtui. The last column (index 5 of 6) is the checkbox. The
        /// checkGS dialog picks the format: Cancel aborts, OK offers a CSV filter, and any other
        /// result offers TXT. The written format is decided afterwards by FileGS from the chosen
        /// file name.
        /// </summary>
        private void radButton8_Click(object sender, EventArgs e)
        {
            int headColNum = dgvtui.Columns.Count - 1;
            if (dgvtui.Rows.Count==0)
            {
                MessageBox.Show("筛选结果为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (IsHaveChoice(dgvtui, headColNum, "至少选择一项！") == 0) //没有选择项返回
            {
                return;
            }
            try
            {
                checkGS ck = new checkGS();
                DialogResult result = ck.ShowDialog();

                if (result == DialogResult.Cancel)
                {
                    return;
                }
                else
                {
                    SaveFileDialog save = new SaveFileDialog();
                    if (result == DialogResult.OK)
                        save.Filter = "(*.csv)|*.csv";
                    else
                        save.Filter = "(*.txt)|*.txt";
                    save.Title = "导出文件保存路径";
                    if (save.ShowDialog() == DialogResult.OK)
                    {
                        string type = save.FileName;//保存的全路径
                        if (FileGS(type))//判断输出的类型，如果为TXT文本形式
                        {
                            // Encoding.Default is the system ANSI code page, so Chinese keywords
                            // open correctly in local tools that expect it.
                            StreamWriter sw = new StreamWriter(type, false, Encoding.Default);//可解决写入乱码的问题

                            sw.BaseStream.Seek(0, SeekOrigin.End);
                            for (int i = 0; i < dgvtui.Rows.Count; i++)
                            {
                                // A cell counts as checked when its string form is "True", which
                                // is how a bool true prints. Checked header rows are included too,
                                // with their first name segment as the keyword.
                                if (ConvertHelper.GetString(dgvtui.Rows[i].Cells[headColNum].Value) == "True")
                                    sw.WriteLine(ConvertHelper.GetString(dgvtui.Rows[i].Cells[1].Value));
                            }

                            sw.Flush();
                            sw.Close();
                            MessageBox.Show("数据已经成功导出!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            // FileMode.Create truncates an existing file, so each export replaces
                            // it.
                            FileStream fs2 = System.IO.File.Open(type, System.IO.FileMode.Create);
                            StreamWriter sw = new StreamWriter(fs2, Encoding.Default);//可解决写入乱码的问题
                            string CreateHeard = "序列,关键词,关注指数,升降幅度,升降位次" + "\r\n";
                            int rownum = 0;
                            for (int i = 0; i < dgvtui.Rows.Count; i++)
                            {
                                // Rows with a null keyword are skipped. rownum numbers only the
                                // exported rows, so if grid rows 0 and 3 are checked they are
                                // written as 1 and 2.
                                if (ConvertHelper.GetString(dgvtui.Rows[i].Cells[headColNum].Value) == "True" && dgvtui.Rows[i].Cells[1].Value != null)
                                {
                                    rownum = rownum + 1;
                                    CreateHeard = CreateHeard + UserSession.KillTb(rownum) + ",";
                                    CreateHeard = CreateHeard + UserSession.KillTb(dgvtui.Rows[i].Cells[1].Value) + ",";
                                    CreateHeard = CreateHeard + UserSession.KillTb(dgvtui.Rows[i].Cells[2].Value) + ",";
                                    CreateHeard = CreateHeard + UserSession.KillTb(dgvtui.Rows[i].Cells[3].Value) + ",";
                                    CreateHeard = CreateHeard + UserSession.KillTb(dgvtui.Rows[i].Cells[4].Value) + ",";
                                    // Data lines end with a trailing comma and "\n", while the
                                    // header line ends with "\r\n".
                                    CreateHeard += "\n";
                                }
                            }
                            sw.Write(CreateHeard);
                            sw.Close();
                            sw.Dispose();
                            fs2.Close();
                            fs2.Dispose();
                            MessageBox.Show("数据已经成功导出!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace, "错误提示");
            }
        }
        /// <summary>
        /// 询问是否有选择的选项
        /// </summary>
        /// <param name="dtg_key"></param>
        /// <param name="col"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        private int IsHaveChoice(RadGridView dtg_key, int col, string msg)
        {
            // Counts rows that are both checked and visible. It returns 1 if at least one exists;
            // otherwise it shows msg and returns 0.
            int a = 0;
            for (int i = 0; i < dtg_key.Rows.Count; i++)
            {
                if (ConvertHelper.GetString(dtg_key.Rows[i].Cells[col].Value) == "True" && dtg_key.Rows[i].IsVisible == true)
                {
                    a++;
                }
            }
            if (a == 0)
            {
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// 判断是否是保存文本的方式
        /// </summary>
        /// <returns></returns>
        private bool FileGS(string Str)
        {
            // The extension is taken from the last dot: "a.txt" gives ".txt" and true, "a.csv"
            // gives false. A path with no dot makes Substring(-1) throw, which the catch in
            // radButton8_Click reports.
            int i = Str.LastIndexOf('.');
            string sk = Str.Substring(i);
            return sk.IndexOf("txt") > -1 ? true : false;
        }

        /// <summary>
        /// Toggles the saved-category overlay. Opening loads this user's rows into gdv1, greys the
        /// background and disables every direct child except groupBox1 and linkLabel6, so the link
        /// can close it again. Closing restores the colour, re-enables the controls, hides the box
        /// and clears gdv1, so the next opening does not duplicate rows.
        /// </summary>
        private void linkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!groupBox1.Visible)
            {
                //加载列表
                DataTable dtU = sqliteDBHelper.ExecuteDataTable("select * from LMHostCK where userName=@userName", new SQLiteParameter[] { new SQLiteParameter("@userName", UserSession.DataFolder) });
                if (dtU != null && dtU.Rows.Count !=0)
                {
                    for (int i = 0; i < dtU.Rows.Count; i++)
                    {
                       // Since gdv1 is cleared on every close, numbering here always starts from
                       // 1.
                       int  rowNo = gdv1.RowCount++;
                        gdv1.Rows[rowNo].Cells[0].Value = rowNo + 1;
                        // The stored '&' separators are displayed as ">>"; only the display text
                        // changes.
                        gdv1.Rows[rowNo].Cells[1].Value = dtU.Rows[i]["lmName"].ToString().Replace("&" ,">>");
                        gdv1.Rows[rowNo].Cells[2].Value = dtU.Rows[i]["url"];
                        // The hidden id column (index 3) is what radButton1_Click reads to delete
                        // the database row.
                        gdv1.Rows[rowNo].Cells[3].Value = dtU.Rows[i]["id"];
                    }
                }
                this.BackColor = Color.FromArgb(224, 224, 224);
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    if (this.Controls[i].Name != "groupBox1" && this.Controls[i].Name != "linkLabel6")
                        this.Controls[i].Enabled = false;
                }
                panel1.BackColor= groupBox1.BackColor= Color.FromArgb(231, 239, 249);
                groupBox1.Location = new Point(155, 210);
                groupBox1.Visible=true;
                
            }
            else
            {
                this.BackColor = Color.FromArgb(231, 239, 249);
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    if (this.Controls[i].Name != "groupBox1" && this.Controls[i].Name != "panel1")
                        this.Controls[i].Enabled = true;
                }
                groupBox1.Visible = false;
                gdv1.Rows.Clear();
            }
        }

        private void dgvtui_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Every formatted cell gets 10-point 微软雅黑 regardless of the column's or row's own
            // font.
            e.CellElement.Font = new System.Drawing.Font("微软雅黑", 10);
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvtui.RowCount; i++)
            {
                    // Column 5 is the checkbox column. Every row, header rows included, takes the
                    // checkbox state.
                    dgvtui.Rows[i].Cells[5].Value = checkBox1.Checked;
            }
        }

        #region 拖动底部控件
        /// <summary>
        /// Sending WM_SYSCOMMAND with SC_MOVE + HTCAPTION (0xF010 + 0x0002 = 0xF012) makes Windows
        /// start its move loop as if the caption bar had been grabbed.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// ReleaseCapture first frees the mouse from panel1 so the system move loop can take it
        /// over. The message goes to groupBox1, so the whole box moves, not the panel.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(groupBox1.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        #endregion

        #region 关闭GroupBox
        /// <summary>
        /// Performs the same steps as the closing branch of linkLabel6_LinkClicked; the two should
        /// be kept in step.
        /// </summary>
        private void radButton2_Click(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(231, 239, 249);
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].Name != "groupBox1" && this.Controls[i].Name != "panel1")
                    this.Controls[i].Enabled = true;
            }
            groupBox1.Visible = false;
            gdv1.Rows.Clear();
        }
        #endregion

        /// <summary>
        /// Deletes every checked saved category, both from LMHostCK and from gdv1. The checkbox is
        /// the last column (index 4) and the hidden id sits just before it (index 3).
        /// </summary>
        private void radButton1_Click(object sender, EventArgs e)
        {
            int headColNum = gdv1.Columns.Count - 1;
            if (IsHaveChoice(gdv1, headColNum, "至少选择一项！") == 0) //没有选择项返回
            {
                return;
            }
            for(int i=0;i<gdv1.Rows.Count;i++)
            {
                try
                {
                    // A checkbox the user never touched holds null, so ToString throws and the
                    // empty catch skips that row.
                    if (gdv1.Rows[i].Cells[headColNum].Value.ToString()== "True")
                    {
                        int id = ConvertHelper.GetInteger(gdv1.Rows[i].Cells[headColNum-1].Value);
                        sqliteDBHelper.ExecuteNonQuery("delete from LMHostCK where id=" + id, null);
                        gdv1.Rows.RemoveAt(i);
                        // RemoveAt shifts later rows up, so stepping back re-examines the same
                        // index. If rows 0 and 1 are both checked, the old row 1 is checked next
                        // at index 0.
                        i--;
                    }
                }
                catch { }
            }
            
            // Renumbers column 0 so it stays 1..n after removals.
            for (int i = 0; i < gdv1.RowCount; i++)
            {
                gdv1.Rows[i].Cells[0].Value = i + 1;
            }
        }

        /// <summary>
        /// Rebuilds cmbLM2 from erji.xml each time the first level changes and clears cmbLM3. The
        /// table starts with a blank row so that index 0 means "nothing chosen", as other handlers
        /// expect. The remaining rows come from LM elements whose ssname attribute equals cmbLM1's
        /// text. Any failure, such as a missing file or child node, is swallowed and leaves the
        /// boxes empty.
        /// </summary>
        private void cmbLM1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string ss = cmbLM1.Text;
                XmlDocument xmldoc = new XmlDocument();
                // With a null XmlResolver, the document loads without resolving external resources
                // such as DTDs.
                xmldoc.XmlResolver = null;
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                xmldoc.Load(dir + @"erji.xml");
                cmbLM2.DataSource = null;
                cmbLM2.Items.Clear();
                cmbLM3.DataSource = null;
                cmbLM3.Items.Clear();
                DataTable dt = new DataTable();
                dt.Columns.Add("lmName", Type.GetType("System.String"));
                dt.Columns.Add("lmUrl", Type.GetType("System.String"));
                DataRow dr = null;
                dr = dt.NewRow();
                dr["lmName"] = "";
                dr["lmUrl"] = "";
                dt.Rows.Add(dr);
                XmlNodeList xList = xmldoc.SelectNodes("//LM[@ssname='" + ss + "']");
                for (int i = 0; i < xList.Count; i++)
                {
                    dr = dt.NewRow();
                    dr["lmName"] = xList.Item(i).SelectSingleNode("name").InnerText;
                    dr["lmUrl"] = xList.Item(i).SelectSingleNode("url").InnerText;
                    dt.Rows.Add(dr);
                }
                // DataSource is assigned after the table is complete, and DisplayMember and
                // ValueMember choose the name to show and the URL that SelectedValue returns.
                cmbLM2.DataSource = dt;
                cmbLM2.DisplayMember = "lmName";
                cmbLM2.ValueMember = "lmUrl";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern as cmbLM1_SelectedIndexChanged, using sanji.xml keyed by cmbLM2's text to
        /// fill cmbLM3, again with a leading blank row at index 0.
        /// </summary>
        private void cmbLM2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string ss = cmbLM2.Text;
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                xmldoc.Load(dir + @"sanji.xml");
                cmbLM3.DataSource = null;
                cmbLM3.Items.Clear();
                DataTable dt = new DataTable();
                dt.Columns.Add("lmName", Type.GetType("System.String"));
                dt.Columns.Add("lmUrl", Type.GetType("System.String"));
                DataRow dr = null;
                dr = dt.NewRow();
                dr["lmName"] = "";
                dr["lmUrl"] = "";
                dt.Rows.Add(dr);
                XmlNodeList xList = xmldoc.SelectNodes("//LM[@ssname='" + ss + "']");
                for (int i = 0; i < xList.Count; i++)
                {
                    dr = dt.NewRow();
                    dr["lmName"] = xList.Item(i).SelectSingleNode("name").InnerText;
                    dr["lmUrl"] = xList.Item(i).SelectSingleNode("url").InnerText;
                    dt.Rows.Add(dr);
                }
                cmbLM3.DataSource = dt;
                cmbLM3.DisplayMember = "lmName";
                cmbLM3.ValueMember = "lmUrl";
            }
            catch
            {
            }
        }

        /// <summary>
        /// These signatures match ForGetData, ForSo, FillRadGridView and ForBeigin. Control.Invoke
        /// passes its arguments positionally, so their number and types must match.
        /// </summary>
        private delegate void FillRowCallback(object obj, bool isPass);
        private delegate void StatusCallback(int status);
        private delegate void AddRowCallback(string str, string str1, string str2, string str3);
        private delegate void ResetButtonCallback();
    }

}
