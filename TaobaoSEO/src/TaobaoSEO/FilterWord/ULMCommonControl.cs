/*
 * A WinForms user control with two tabs for keyword work. The first tab fills a grid from
 * getMFData.getData, using arguments read from a CategoryFilterPanel, and saves checked rows into
 * the local SQLite table LMcommonCK for the current UserSession.DataFolder. The second tab lists
 * that table and can enrich, delete, export or copy checked rows into a words table. Network and
 * database work runs on background threads, and most grid changes return to the UI thread through
 * Invoke and the private delegates at the end. Two workers split the library grid into odd and
 * even rows, scrape search pages and collect UPDATE statements in pendingUpdateSql, which
 * FinishGoldParams runs once both run flags are zero; a third worker logs in through the embedded
 * WebBrowser and fetches a category per keyword, and it can be paused through pauseEvent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using HtmlAgilityPack;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using userLib;
using WebAgent;
using ZalroLio.Common;

namespace TaobaoSEO.FilterWord
{
    public partial class ULMCommonControl : UserControl
    {
        /// <summary>
        /// Designer container; Dispose releases it only when disposing is true and it was created.
        /// </summary>
        private IContainer components = null;
        private TaobaoSEO.tbseoapi.tbseoapi seoApi = new TaobaoSEO.tbseoapi.tbseoapi();
        /// <summary>
        /// One helper is shared by the UI thread and every worker thread. The database file sits in
        /// the DB folder beside the executable, and FailIfMissing=false lets SQLite create an empty
        /// file instead of failing when it is absent.
        /// </summary>
        private SQLiteDBHelper dbHelper = new SQLiteDBHelper(Application.StartupPath + "\\DB\\pagedata130722.db;Pooling=true;FailIfMissing=false");
        private GroupBox groupBox2;
        private Label label2;
        private Label label1;
        private Label lblUserName;
        private Label lblNum;
        private Label label5;
        private Label label3;
        /// <summary>
        /// Run flags for the odd-row worker (One1) and the even-row worker (One2): 1 keeps the
        /// worker going and 0 makes it stop at its next row. The stop button clears both, each
        /// worker clears its own when it ends, and whichever worker then sees both at 0 invokes
        /// FinishGoldParams.
        /// </summary>
        public int threadTagOne1 = 0;
        public int threadTagOne2 = 0;
        /// <summary>
        /// Accumulates semicolon-separated UPDATE statements from both workers. It is emptied when
        /// a run starts and executed as one batch by FinishGoldParams.
        /// </summary>
        public string pendingUpdateSql = "";
        /// <summary>
        /// Designer dispose pattern: managed components are released only on an explicit dispose,
        /// and the base control is always disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
     
        private Label label10;
        private Label label8;
        private Label label9;
        private Label label7;
        private RadButton radButton1;
        private RadButton radButton3;
        private RadButton radButton4;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private RadButton radButton5;
        private RadGridView dgv;
        private GroupBox groupBox1;
        private RadButton radButton6;

        private RadSplitButton radSplitButton1;
        private RadMenuItem radMenuItem1;
        private ToolTip toolTip1;
        /// <summary>
        /// Timestamp truncated to whole seconds. It is set when a category run starts and after
        /// each category is stored, and WaitForLogin measures against it to decide when to stop
        /// waiting for the page.
        /// </summary>
        private DateTime lastActivityTime;
        /// <summary>
        /// Once-per-run guard for FinishGoldParams. It is reset to 0 when a run starts and set to 1
        /// by the first finish call, so the batch SQL and the end message run only once even if
        /// both workers invoke the finish.
        /// </summary>
        private int goldParamsFinished = 0;
        private RadTabStrip radTabStrip1;
        private TabItem tabItem1;
        private TabItem tabItem2;
        private RadGridView dgv_HjGjc;
        private PictureBox pictureBox2;
        private RadButton radButton2;
        private WebBrowser webBrowser1;
        /// <summary>
        /// Serialises appends to pendingUpdateSql from the two workers and the cell writes in
        /// UpdateGoldRow.
        /// </summary>
        private object gridLock = new object();

        /// <summary>
        /// Static, so every instance shares it. WaitForLogin stores the browser cookie here and
        /// RequestCategoryData sends it with each category request.
        /// </summary>
        private static string ztcCookie;
        private static string ztcPageHtml;
        /// <summary>
        /// Visit counter for the library tab: 0 means it was never selected, 1 means selected once,
        /// and 2 means the second selection has reloaded the library. Traced through
        /// radTabStrip1_TabSelected, the library reloads automatically only on the second visit and
        /// never after.
        /// </summary>
        private int keywordTabState = 0;
        private RadMenuItem radMenuItem2;
        /// <summary>
        /// Token parsed by GetZtcToken after login and appended to every category request body.
        /// </summary>
        public static string TaobaoToken_ztc = "";
        /// <summary>
        /// Starts signaled so the category worker runs freely. Reset makes the worker block at
        /// WaitOne before its next keyword, and Set releases it.
        /// </summary>
        private ManualResetEvent pauseEvent = new ManualResetEvent(true);

        /// <summary>
        /// Formats both grids, shows the first tab and puts a CategoryFilterPanel into groupBox1 as
        /// its only child. radButton1_Click depends on that panel being Controls[0].
        /// </summary>
        public ULMCommonControl()
        {
            InitializeComponent();
          
            SetupGrid(dgv);
           
            SetupGrid(dgv_HjGjc);
            radTabStrip1.SelectedTab = radTabStrip1.Items[0];

            lblUserName.Text = UserSession.DataFolder;

            CategoryFilterPanel formIP = new CategoryFilterPanel(1);
            this.groupBox1.Controls.Add(formIP);
            formIP.Location = new Point(15, 20);
        }

        /// <summary>
        /// Ascending uses ValueComparer directly and descending negates its result. Any exception
        /// is swallowed, which leaves SortResult at whatever the event args already held.
        /// </summary>
        private void dgv_HjGjc_CustomSorting(object sender, GridViewCustomSortingEventArgs e)
        {
            try
            {
                if (e.Column.SortOrder == RadSortOrder.Ascending)
                {

                    e.SortResult = this.valueComparer.Compare(e.CellValue1, e.CellValue2);

                }
                else
                {

                    e.SortResult = this.valueComparer.Compare(e.CellValue1, e.CellValue2) * -1;

                }
            }
            catch { }
        }

        /// <summary>
        /// Single comparer instance reused by every sort event of the library grid.
        /// </summary>
        private ValueComparer valueComparer = new ValueComparer();
        /// <summary>
        /// 自定义排序
        /// </summary>
        private class ValueComparer : IComparer
        {
            public ValueComparer()
            {
            }

            // Methods
            public int Compare(object x, object y)
            {
                try
                {
                    // A null x throws here, and the catch turns that into 0, so nulls compare as
                    // equal to everything.
                    if (x.Equals(y))
                    {
                        return 0;
                    }
                    double num = 0;
                    double num2 = 0;
                    if (!double.TryParse(x.ToString().Trim(), out num))
                    {
                        num = Encoding.Default.GetBytes(x.ToString().Trim()).Length;
                    }
                    if (!double.TryParse(y.ToString().Trim(), out num2))
                    {
                        num2 = Encoding.Default.GetBytes(y.ToString().Trim()).Length;
                    }
                    // Only the sign of the difference is returned, so 1000 against 999.5 gives 1,
                    // not 0.5.
                    if ((num - num2) > 0)
                    {
                        return 1;
                    }
                    if ((num - num2) == 0)
                    {
                        return 0;
                    }
                    return -1;
                }
                catch
                {
                    return 0;
                }
            }
        }

        private void dgv_HjGjc_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Runs for every cell paint and assigns a freshly created 10-point font each time.
            e.CellElement.Font = new Font("微软雅黑", 10);
        }

        /// <summary>
        /// Gives both grids the same look: no row header, no new-row line, no context menus, fixed
        /// column order and columns that fill the width. Any failure is ignored.
        /// </summary>
        private void SetupGrid(RadGridView grid)
        {
            try
            {

                grid.MasterGridViewTemplate.ShowRowHeaderColumn = false;
                grid.MasterGridViewTemplate.AllowAddNewRow = false;
                grid.MasterGridViewTemplate.AllowCellContextMenu = false;
                grid.MasterGridViewTemplate.AllowColumnHeaderContextMenu = false;
                grid.MasterGridViewTemplate.AllowColumnResize = true;
                grid.MasterGridViewTemplate.AllowRowResize = true;
                grid.ShowGroupPanel = false;
                grid.MasterGridViewTemplate.AllowColumnReorder = false;
                grid.MasterGridViewTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Counts the stored keywords off the UI thread so that loading the control does not wait
        /// on SQLite.
        /// </summary>
        private void ULMCommonControl_Load(object sender, EventArgs e)
        {
            Thread thread = new Thread(new ThreadStart(this.LoadKeywordCount));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. it's
        /// becomes it''s. A null value becomes an empty string.
        /// </summary>
        private static string QuoteSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 加载词库里面条数
        /// </summary>
        private void LoadKeywordCount()
        {
            // Runs on the background thread started by Load. The label update has to go through
            // Invoke because controls belong to the UI thread.
            string c = dbHelper.ExecuteScalar("select count(keyWord) from LMcommonCK where userName='" + QuoteSql(UserSession.DataFolder) + "'", null).ToString();
            KeywordCountHandler delegate2 = new KeywordCountHandler(this.ShowKeywordCount);
            base.Invoke(delegate2, new object[] { c });
        }

        private void ShowKeywordCount(string count)
        {
            // The count gets the "个" suffix; LoadKeywordCount, UpdateControlText and
            // ShowRecordCount all write the label the same way.
            lblNum.Text = count + "个";
        }

        /// <summary>
        /// The button caption doubles as its state: clicks are ignored while the caption shows the
        /// busy text. The filter arguments are read here on the UI thread and passed to the worker
        /// as a string array, so the worker never touches the panel.
        /// </summary>
        private void radButton1_Click(object sender, EventArgs e)
        {
            if (radButton1.Text == "获取关键词")
            {
                dgv.Rows.Clear();
                CategoryFilterPanel groupBox = groupBox1.Controls[0] as CategoryFilterPanel;
                string[] args = groupBox.getArgs();
                radButton1.Text = "正在获取...";
                Thread thread = new Thread(new ParameterizedThreadStart(this.FetchKeywords));
                thread.IsBackground = true;
                thread.Start(args);
            }
        }

        /// <summary>
        /// Invoked target with three branches. The save-caption text renumbers column 0 from 1
        /// before it sets the caption. A control named lblNum reloads dgv from LMcommonCK for this
        /// user, putting id in cell 11 and leaving the check cell unset. Any other control simply
        /// gets the text.
        /// </summary>
        private void UpdateControlText(Control control, string text)
        {
            if (text == "将选中数据行保存到库中")
            {
                // Begin and EndUpdate wrap the renumbering so the grid redraws once instead of
                // once per row.
                dgv.GridElement.BeginUpdate();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    dgv.Rows[i].Cells[0].Value = i + 1;
                }
                dgv.GridElement.EndUpdate();
                control.Text = text;
            }
            else if (control.Name == "lblNum")
            {
                dgv.Rows.Clear();
                DataTable dt = dbHelper.ExecuteDataTable(
                    "select * from LMcommonCK where userName='" + QuoteSql(UserSession.DataFolder) + "'", null);
                if (dt != null)
                {
                    lblNum.Text = dt.Rows.Count + "个";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Appending a row means reading RowCount, raising it by one and filling
                        // the row at the old count. Column 0 holds the 1-based position, e.g. the
                        // third row appended gets 3.
                        int count = dgv.RowCount;//得到当前行的总数
                        dgv.RowCount += 1;
                        dgv.Rows[count].Cells[0].Value = count + 1;
                        dgv.Rows[count].Cells[2].Value = dt.Rows[i]["keyWord"];
                        dgv.Rows[count].Cells[3].Value = dt.Rows[i]["ssrs"];
                        dgv.Rows[count].Cells[4].Value = dt.Rows[i]["sscs"];
                        dgv.Rows[count].Cells[5].Value = dt.Rows[i]["djcs"];
                        dgv.Rows[count].Cells[6].Value = dt.Rows[i]["sczb"];
                        dgv.Rows[count].Cells[7].Value = dt.Rows[i]["djlv"];
                        dgv.Rows[count].Cells[8].Value = dt.Rows[i]["zhlv"];
                        dgv.Rows[count].Cells[9].Value = dt.Rows[i]["cjbs"];
                        dgv.Rows[count].Cells[10].Value = dt.Rows[i]["ztc"];
                        dgv.Rows[count].Cells[11].Value = dt.Rows[i]["id"];
                    }
                }
            }
            else
                control.Text = text;
        }

        /// <summary>
        /// Runs on the UI thread through Invoke from FetchKeywords. It appends every Mf_ row into
        /// cells 2–10 with the check cell set to false. A null table adds nothing but still resets
        /// the fetch button caption.
        /// </summary>
        private void FillKeywordGrid(DataTable dataTable)
        {
            //插入关键词筛选过后的数据   
            if (dataTable != null)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    int count = dgv.RowCount;//得到当前行的总数
                    dgv.RowCount += 1;
                    dgv.Rows[count].Cells[0].Value = count + 1;
                    dgv.Rows[count].Cells[1].Value = false;
                    dgv.Rows[count].Cells[2].Value = dataTable.Rows[i]["Mf_GJC"];
                    dgv.Rows[count].Cells[3].Value = dataTable.Rows[i]["Mf_SsRs"];
                    dgv.Rows[count].Cells[4].Value = dataTable.Rows[i]["Mf_SsCs"];
                    dgv.Rows[count].Cells[5].Value = dataTable.Rows[i]["Mf_DjTimes"];
                    dgv.Rows[count].Cells[6].Value = dataTable.Rows[i]["Mf_SCDJTimes"];
                    dgv.Rows[count].Cells[7].Value = dataTable.Rows[i]["Mf_Djl"];
                    dgv.Rows[count].Cells[8].Value = dataTable.Rows[i]["Mf_ZHL"];
                    dgv.Rows[count].Cells[9].Value = dataTable.Rows[i]["Mf_Cjs"];
                    dgv.Rows[count].Cells[10].Value = dataTable.Rows[i]["Mf_ZTC"];
                }
            }
            // Already on the UI thread here, so this Invoke runs UpdateControlText directly and
            // restores the idle caption that radButton1_Click checks for.
            ControlTextHandler delegate2 = new ControlTextHandler(this.UpdateControlText);
            base.Invoke(delegate2, new object[] { radButton1, "获取关键词" });
        }

        /// <summary>
        /// Background worker. It expects the array built in radButton1_Click with at least two
        /// elements, and passes the first two to getMFData.getData.
        /// </summary>
        private void FetchKeywords(object args)
        {
            string[] strs = (string[])args;
            DataTable objs = getMFData.getData(strs[0], strs[1]);

            DataTableHandler delegate2 = new DataTableHandler(this.FillKeywordGrid);
            base.Invoke(delegate2, new object[] { objs });
        }

        /// <summary>
        /// Works only while the caption shows the idle text, so a second click during a save does
        /// nothing. An empty grid or no checked visible row stops before any thread starts.
        /// </summary>
        private void radButton4_Click(object sender, EventArgs e)
        {
            if (radButton4.Text == "将选中保存到本地")
            {
                if (dgv.Rows.Count == 0)
                {
                    MessageBox.Show("筛选结果为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (this.CheckSelection(dgv, 1, "至少选择一项！") == 0)
                    {
                        return;
                    }
                    else
                    {
                        radButton4.Text = "保存中...";
                        Thread thread = new Thread(new ThreadStart(this.SaveSelectedKeywords));
                        thread.IsBackground = true;
                        thread.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Background worker that inserts the checked rows of dgv into LMcommonCK for the current
        /// user and skips keywords already stored. Example: stored {a, b}, checked {b, c} inserts
        /// only c and reports 1. With an empty library every checked row is inserted, with no
        /// filtering.
        /// </summary>
        private void SaveSelectedKeywords()
        {
            DataTable dt = dbHelper.ExecuteDataTable(
                "select keyWord from LMcommonCK where userName='" + QuoteSql(UserSession.DataFolder) + "'", null);
            //获取词库中的所有关键词
            string[] strs = new string[] { "keyWord", "ssrs", "userName" };
            // Only keyWord, ssrs and userName are written. The metric columns stay empty until a
            // gold-parameter run fills them, and AddLibraryRows auto-checks rows with an empty
            // sscs.
            string sql = "insert into LMcommonCK (keyWord,ssrs,userName) values(@keyWord,@ssrs,@userName)";
            List<List<string>> values = new List<List<string>>();
            if (dt != null && dt.Rows.Count != 0)
            {
                //有数据 选择的数据在数据库中存在则不进行再存取
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    // Quotes are stripped from the keyword before it goes into the
                    // DataTable.Select filter, so the filter expression stays well formed. A
                    // keyword containing a quote is therefore compared in its stripped form.
                    if (dgv.Rows[i].Cells[1].Value.ToString().ToLower() == "true" && dt.Select("keyWord='" + dgv.Rows[i].Cells[2].Value.ToString().Replace("'", "") + "'").Length == 0)
                    {
                        List<string> vals = null;
                        vals = new List<string>();
                        vals.Add(dgv.Rows[i].Cells[2].Value.ToString());  //keyWord
                        vals.Add(dgv.Rows[i].Cells[3].Value.ToString());  //ssrs
                        vals.Add(UserSession.DataFolder);   //userName
                        values.Add(vals);
                    }
                }
            }
            else
            {
                //没数据，选择的数据行在 dgv 中存在，只需要过滤而不需要判断
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    if (dgv.Rows[i].Cells[1].Value.ToString().ToLower() == "true")
                    {
                        List<string> vals = null;
                        vals = new List<string>();
                        vals.Add(dgv.Rows[i].Cells[2].Value.ToString());  //keyWord
                        vals.Add(dgv.Rows[i].Cells[3].Value.ToString());  //ssrs
                        vals.Add(UserSession.DataFolder);   //userName
                        values.Add(vals);
                    }
                }
            }

            // InsertMore is skipped when nothing qualifies, but the message still shows with a
            // count of 0.
            if (values.Count != 0)
            {
                dbHelper.InsertMore(sql, values, strs);
            }
           
            // The reported count is the number of rows queued for insertion after duplicates were
            // dropped.
            MessageBox.Show("保存成功！！\r\n除去重复保存的，一共保存 " + values.Count + " 条记录，请刷新本地类目词库查看！", "提醒",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            // Restores the idle caption so radButton4_Click accepts the next click.
            ControlTextHandler delegate2 = new ControlTextHandler(this.UpdateControlText);
            base.Invoke(delegate2, new object[] { radButton4, "将选中保存到本地" });
        }

        /// <summary>
        /// Exports checked rows of the library grid. The checkGS dialog result only sets the file
        /// filter (OK gives csv, anything else except Cancel gives txt). The file's actual format
        /// is then decided by the chosen name through IsTxtFile.
        /// </summary>
        private void radMenuItem1_Click(object sender, EventArgs e)
        {  // 判断 dgv_hjgjc 是否为空
            if (dgv_HjGjc.Rows.Count == 0)
            {
                MessageBox.Show("筛选结果为空！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                //选择需要至少一行
                if (this.CheckSelection(dgv_HjGjc, 1, "至少选择一项！") != 0)
                {
                    try
                    {
                        checkGS checkgs = new checkGS();
                        DialogResult dialog = checkgs.ShowDialog();
                        if (dialog != DialogResult.Cancel)
                        {
                            SaveFileDialog saveFileDialog = new SaveFileDialog();
                            if (dialog == DialogResult.OK)
                                saveFileDialog.Filter = "(*.csv)|*.csv";
                            else
                                saveFileDialog.Filter = "(*.txt)|*.txt";
                            saveFileDialog.Title = "导出文件保存路径";
                            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                            {
                                StreamWriter sw;
                                string str = saveFileDialog.FileName;
                                if (IsTxtFile(str))
                                {
                                    // append is false, so the file is truncated and the Seek to
                                    // the end lands at position 0. The txt format is one keyword
                                    // per checked row.
                                    sw = new StreamWriter(str, false, Encoding.Default);
                                    sw.BaseStream.Seek(0, SeekOrigin.End);
                                    for (int index = 0; index < dgv_HjGjc.Rows.Count; index++)
                                        if (ConvertHelper.GetString(dgv_HjGjc.Rows[index].Cells[1].Value) == "True")
                                            sw.WriteLine(
                                                ConvertHelper.GetString(dgv_HjGjc.Rows[index].Cells[2].Value));
                                    sw.Flush();
                                    sw.Close();

                                    MessageBox.Show("数据已经成功导出!", "提示",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    // CSV branch: the whole file is built as one string and
                                    // written at once. The header names ten columns, and each
                                    // checked row with a keyword adds its export number, cells 2–9
                                    // and the source label from cell 12, each passed through
                                    // UserSession.KillTb.
                                    FileStream fs = System.IO.File.Open(str, FileMode.Create);
                                    StreamWriter writesw = new StreamWriter(fs, Encoding.Default);

                                    string str1001 = "序列,关键词,搜索人数,宝贝数量,平均成交,最高成交,最低成交,低估率,竞争度,词库来源\r\n";

                                    int num = 0;

                                    for (int index = 0; index < dgv_HjGjc.Rows.Count; index++)
                                        if (ConvertHelper.GetString(dgv_HjGjc.Rows[index].Cells[1].Value) == "True" && dgv_HjGjc.Rows[index].Cells[2].Value != null)
                                        {
                                            // num numbers only the exported rows, so three checked
                                            // rows get 1, 2, 3 whatever their grid positions are.
                                            num += 1;
                                            str1001 += UserSession.KillTb(num) + ",";// 添加文件的 "序列" 指标;
                                            str1001 += UserSession.KillTb(dgv_HjGjc.Rows[index].Cells[2].Value) + ",";
                                            str1001 += UserSession.KillTb(dgv_HjGjc.Rows[index].Cells[3].Value) + ",";
                                            str1001 += UserSession.KillTb(dgv_HjGjc.Rows[index].Cells[4].Value) + ",";
                                            str1001 += UserSession.KillTb(dgv_HjGjc.Rows[index].Cells[5].Value) + ",";
                                            str1001 += UserSession.KillTb(dgv_HjGjc.Rows[index].Cells[6].Value) + ",";
                                            str1001 += UserSession.KillTb(dgv_HjGjc.Rows[index].Cells[7].Value) + ",";
                                            str1001 += UserSession.KillTb(dgv_HjGjc.Rows[index].Cells[8].Value) + ",";
                                            str1001 += UserSession.KillTb(dgv_HjGjc.Rows[index].Cells[9].Value) + ",";
                                            str1001 += UserSession.KillTb(dgv_HjGjc.Rows[index].Cells[12].Value) + ",";
                                            // Data rows end with a trailing comma and a bare
                                            // newline, while the header line ends with a carriage
                                            // return and newline.
                                            str1001 += "\n";
                                        }



                                    writesw.Write(str1001);

                                    //关闭
                                    writesw.Close();
                                    writesw.Dispose();
                                    fs.Close();
                                    fs.Dispose();
                                    MessageBox.Show("数据已经成功导出!", "提示",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure during the dialogs or writing shows the stack trace instead
                        // of the message.
                        MessageBox.Show(ex.StackTrace, "错误提示");
                    }
                }
            }
        }

        /// <summary>
        /// Counts rows whose cell in columnIndex reads "True" and that are visible, which is the
        /// text the select-all and invert handlers write. It shows the given message and returns 0
        /// when none are found, and returns 1 otherwise.
        /// </summary>
        private int CheckSelection(RadGridView grid, int columnIndex, string message)//判断被选中行是否存在
        {
            int num = 0;
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if (ConvertHelper.GetString(grid.Rows[i].Cells[columnIndex].Value) == "True" && grid.Rows[i].IsVisible)
                {
                    num++;
                }
            }
            if (num == 0)
            {
                MessageBox.Show(message, "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return 0;
            }
            else
            {
                return 1;
            }

        }

        /// <summary>
        /// Takes everything from the last dot and looks for "txt" in it: "list.txt" gives ".txt"
        /// and true, "list.csv" gives false.
        /// </summary>
        private bool IsTxtFile(string fileName)
        {
            int num = fileName.LastIndexOf('.');
            //txt
            return fileName.Substring(num).IndexOf("txt") > -1;
        }

        /// <summary>
        /// Deletes the checked library rows by the id held in hidden column 14. A row whose cells
        /// throw is skipped. The grid is always rebuilt from the database afterwards, so it shows
        /// what remains.
        /// </summary>
        private void radButton3_Click(object sender, EventArgs e)
        {
            //删除选中项
            if (this.CheckSelection(dgv_HjGjc, 1, "至少选择一项！") != 0)
            {
                string sql = "delete from LMcommonCK where id=@id";
                string[] strs = new string[] { "id" };
                List<List<string>> values = new List<List<string>>();
                List<string> vals = null;
                for (int i = 0; i < dgv_HjGjc.Rows.Count; i++)
                {
                    try
                    {
                        if (dgv_HjGjc.Rows[i].Cells[1].Value.ToString() == "True")
                        {
                            vals = new List<string>();
                            vals.Add(dgv_HjGjc.Rows[i].Cells[14].Value.ToString()); // 14 是隐藏的 ID 列
                            values.Add(vals);
                        }
                    }
                    catch{}
                }
                if (values.Count != 0) dbHelper.deleMore(sql, values, strs);
                ReloadLibrary();
            }
        }

        /// <summary>
        /// The caption toggles between start and stop. On start, sorting is switched off so rows
        /// keep their indices while the workers write by row number, the SQL buffer and finish
        /// guard are reset, and both flags are raised before the threads start. On stop, clearing
        /// the flags makes each worker leave at its next row; each worker then reaches
        /// FinishGoldParams, so results gathered so far are still saved.
        /// </summary>
        private void radButton5_Click(object sender, EventArgs e)
        {
            if (radButton5.Text == "获取黄金参数并保存")
            {
                if (this.CheckSelection(dgv_HjGjc, 1, "请选择要获取参数的行！") == 0)
                {
                    return;
                }
                else
                {
                    pendingUpdateSql = "";
                    this.threadTagOne1 = 1;
                    this.threadTagOne2 = 1;
                    //列表是否可以排序
                    this.SetSorting(this.dgv_HjGjc, false);
                    this.radButton5.Text = "停 止";
                    this.goldParamsFinished = 0;
                    Thread thread = new Thread(new ThreadStart(this.FetchGoldParamsOddRows));
                    thread.IsBackground = true;
                    Thread thread2 = new Thread(new ThreadStart(this.FetchGoldParamsEvenRows));
                    thread2.IsBackground = true;
                    thread.Start();
                    thread2.Start();
                }
            }
            else
            {
                this.SetSorting(this.dgv_HjGjc, true);
                this.threadTagOne1 = 0;
                this.threadTagOne2 = 0;
                this.radButton5.Text = "获取黄金参数并保存";
            }
        }

        /// <summary>
        /// Invoked on the UI thread by whichever worker sees both flags at 0. The
        /// goldParamsFinished guard makes the batch UPDATE and the end message happen once, while
        /// the caption and sorting are restored on every call.
        /// </summary>
        private void FinishGoldParams(RadGridView grid, bool done)
        {
            try
            {
                if (this.goldParamsFinished == 0)
                {
                    this.goldParamsFinished = 1;
                    if (this.pendingUpdateSql != "")
                    {
                        dbHelper.ExecuteNonQuery(this.pendingUpdateSql, null);
                    }
                    MessageBox.Show("黄金参数获取结束", "提醒",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                this.radButton5.Text = "获取黄金参数并保存";
                this.SetSorting(grid, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Worker for the rows at odd indices. Loop counter i maps to row 2i+1, e.g. with 5 rows it
        /// visits rows 1 and 3, and at i=2 row 5 is out of range, so it clears its flag and exits.
        /// After every 30 visited rows it sleeps 30 seconds.
        /// </summary>
        public void FetchGoldParamsOddRows()
        {
            if (this.dgv_HjGjc.Rows.Count != 0)
            {
                try
                {
                    for (int i = 0; i < this.dgv_HjGjc.Rows.Count; i++) 
                    {
                        int row = 2 * i + 1;
                        if (row >= this.dgv_HjGjc.Rows.Count)
                        {
                            this.threadTagOne1 = 0;
                        }
                        if (this.threadTagOne1 == 0)
                        {
                            break;
                        }
                        if (i != 0 && (i % 30) == 0)
                        {
                            Thread.Sleep(30000);
                        }
                        try
                        {
                            // Rows that are not checked are skipped. Rows whose max-deal cell 6
                            // already holds a real value are skipped too, so finished rows are not
                            // fetched again. Rows marked 未获取 by MarkRowUnavailable are retried.
                            object check = dgv_HjGjc.Rows[row].Cells[1].Value;
                            if (check == null || check.ToString() == "" || check.ToString().ToLower() == "false")
                                continue;
                            object fetched = dgv_HjGjc.Rows[row].Cells[6].Value;
                            if (fetched != null && fetched.ToString() != "" && fetched.ToString() != "未获取")
                                continue;

                            string keyWord = dgv_HjGjc.Rows[row].Cells[2].Value.ToString();
                            // The keyword is URL-encoded as gb2312 for the search query.
                            string url = "http://s.taobao.com/search?q=" + HttpUtility.UrlEncode(keyWord, Encoding.GetEncoding("gb2312")) + "&commend=all&style=grid&tab=all&sort=renqi-desc";
                            string str = userLib.HtmlFetcher.GetHtmlString(url);
                            int tag = 0;
                            // A response shorter than 700 characters is fetched again with the
                            // second fetcher, up to 5 times. After that, whatever came back is
                            // parsed.
                            while (str.Length < 700 && tag < 5)
                            {
                                tag++;
                                Thread.Sleep(10);
                                str = userLib.HtmlFetcher.GetHtmlString1(url);
                            }

                            // Every early exit below marks cells 4–9 with the 未获取 marker through
                            // the UI thread and moves on to the next row.
                            GoldRowUnavailableHandler unavailable = new GoldRowUnavailableHandler(this.MarkRowUnavailable);
                            if (str == "")
                            {
                                this.dgv_HjGjc.Invoke(unavailable, new object[] { this.dgv_HjGjc, row });
                                continue;
                            }

                            //开始读取HTML
                            string sscs = "";
                            HtmlAgilityPack.HtmlDocument hdc = new HtmlAgilityPack.HtmlDocument();
                            hdc.LoadHtml(str);
                            HtmlNode hn = hdc.DocumentNode;

                            //先判断是否有类目搜索
                            HtmlNode hn_lm = hn.SelectSingleNode("//div[@class='combobar-copy row']");
                            // If the result page shows the category bar with that text, the first
                            // link in the bar is followed and its page, sorted the same way,
                            // replaces the one being parsed.
                            if (hn_lm != null && hn_lm.InnerText.IndexOf("所有宝贝") > -1)
                            {
                                //找到类目词链接,跳转到新页面读取类目词商品数量
                                url = "http://s.taobao.com" + hn_lm.SelectSingleNode("./div/a").Attributes["href"].Value;
                                str = userLib.HtmlFetcher.GetHtmlString(url + "&sort=renqi-desc");
                                hdc.LoadHtml(str);
                                hn = hdc.DocumentNode;
                            }

                            // A page carrying the content-restriction notice has no usable
                            // numbers, so the row is marked and skipped.
                            if (str.IndexOf("根据相关法律法规和政策，无法显示") > -1)
                            {
                                this.dgv_HjGjc.Invoke(unavailable, new object[] { this.dgv_HjGjc, row });
                                continue;
                            }
                            try
                            {
                                // Item count: the result-info text with its suffix removed, or
                                // otherwise the span with class h. For the span, a 万 suffix is
                                // scaled, e.g. "2.5万" gives 25000. If neither node exists, the
                                // exception leaves sscs empty and the row is marked.
                                HtmlNode hn_sscs1 = hn.SelectSingleNode("//li[@class='result-info' or @class='result-count-cont']");
                                HtmlNode hn_sscs2 = hn.SelectSingleNode("//span[@class='h']");
                                if (hn_sscs1 != null)
                                    sscs = hn_sscs1.InnerText.Replace("件宝贝", "");
                                else
                                {
                                    sscs = hn_sscs2.InnerText.Trim();
                                    if (sscs.IndexOf("万") > -1)
                                        sscs = (ConvertHelper.GetDouble(sscs.Replace("万", "").Trim()) * 10000).ToString();
                                }
                            }
                            catch
                            {
                            }
                            if (string.IsNullOrEmpty(sscs))
                            {
                                this.dgv_HjGjc.Invoke(unavailable, new object[] { this.dgv_HjGjc, row });
                                continue;
                            }

                            // Without listing headings there are no per-item deal counts, so the
                            // row is marked.
                            HtmlNodeCollection hnc_saleInfo = hn.SelectNodes("//h3[@class='summary']");
                            if (hnc_saleInfo == null)
                            {
                                this.dgv_HjGjc.Invoke(unavailable, new object[] { this.dgv_HjGjc, row });
                                continue;
                            }
                            //读取出来的成交次数
                            List<double> CjcdList = new List<double>();
                            int max = 0;
                            int min = 0;
                            double djcs = 0;
                            string yxlm = "无";
                            string ztc = "";
                            // At most the first 20 headings are read and the first three are
                            // skipped, so between 0 and 17 items count. Fewer than four headings
                            // leave the list empty and give an average, max and min of 0.
                            int jishu = hnc_saleInfo.Count > 20 ? 20 : hnc_saleInfo.Count;
                            for (int j = 3; j < jishu; j++)
                            {
                                HtmlNode hn_djcs_1 = hnc_saleInfo[j].SelectSingleNode("../div/div[@class='col dealing']");
                                HtmlNode hn_djcs_2 = hnc_saleInfo[j].SelectSingleNode("../ul/li[@class='deal' or @class='price']/span");
                                HtmlNode hn_ztcs = hnc_saleInfo[j].SelectSingleNode("../../div/div/ul/li[@class='sale']");
                                if (hn_djcs_1 != null || hn_djcs_2 != null || hn_ztcs != null)
                                {
                                    string tempDjcs;
                                    if (hn_djcs_1 != null || hn_djcs_2 != null)
                                    {
                                        // The deal text is cut at the first "人", and a 万 value is
                                        // scaled, e.g. "1.2万人付款" gives "1.2万" and then 12000.
                                        // Items that have only the sale node take the regex
                                        // capture before the first "人" instead.
                                        tempDjcs = hn_djcs_1 == null ? hn_djcs_2.InnerText.Trim() : hn_djcs_1.InnerText.Trim();
                                        tempDjcs = tempDjcs.Replace("人", " ").Split(' ')[0];
                                        if (tempDjcs.IndexOf("万") > -1)
                                            tempDjcs = (ConvertHelper.GetDouble(tempDjcs.Replace("万", "")) * 10000).ToString();
                                    }
                                    else
                                    {
                                        //读取天猫店的数据
                                        Match m = Regex.Match(hn_ztcs.InnerText.Trim(), "(.*?)人", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                                        tempDjcs = m.Groups[1].Value;
                                    }
                                    CjcdList.Add(ConvertHelper.GetDouble(tempDjcs));
                                }
                            }

                            // Average is taken before sorting. The ascending sort then puts min
                            // first and max last, truncated to int, e.g. [30, 10, 20] gives an
                            // average of 20, min 10 and max 30.
                            djcs = Average(CjcdList);
                            CjcdList.Sort();
                            if (CjcdList.Count != 0)
                            {
                                max = (int)CjcdList[CjcdList.Count - 1];
                                min = (int)CjcdList[0];
                            }

                            // Invoke is synchronous, so the cells are written before the ratios
                            // below are computed again for the SQL.
                            GoldRowUpdateHandler update = new GoldRowUpdateHandler(this.UpdateGoldRow);
                            this.dgv_HjGjc.Invoke(update, new object[] { this.dgv_HjGjc, row, djcs, max, min, sscs, yxlm, ztc });

                            // Ratio of cell 3 to the average deal count, rounded to 4 places, e.g.
                            // 500 / 20 = 25. A result that prints as 0 becomes 无效参数. When the
                            // average is 0 the quotient is infinite, its printed form contains
                            // "穷大", and it is stored as "1000".
                            string strCJB = Math.Round(ConvertHelper.GetDouble(dgv_HjGjc.Rows[row].Cells[3].Value.ToString()) / djcs, 4).ToString();
                            if (strCJB == "0")
                                strCJB = "无效参数";
                            else if (strCJB.IndexOf("穷大") > -1)
                                strCJB = "1000";
                            // Item count over cell 3, e.g. 25000 / 500 = 50. An infinite result,
                            // when cell 3 reads as 0, becomes the invalid marker.
                            string strshzb = Math.Round(ConvertHelper.GetCount(sscs) / ConvertHelper.GetDouble(dgv_HjGjc.Rows[row].Cells[3].Value), 4).ToString();
                            if (strshzb.IndexOf("穷大") > -1)
                                strshzb = "无效参数";
                            // The database id comes from hidden column 14, filled by
                            // AddLibraryRows.
                            int id = ConvertHelper.GetInteger(dgv_HjGjc.Rows[row].Cells[14].Value);

                            lock (this.gridLock)   // both workers append; an unguarded += loses rows
                            pendingUpdateSql += "Update LMcommonCK set  sscs='" + sscs + "',djcs='" + djcs + "',sczb='" + max +
                                                "',djlv='" + min + "',zhlv='" + strCJB + "',ztc='" + ztc + "',cjbs='" + strshzb +
                                                "',yxlm='" + ztc + "' Where id=" + id + ";";
                        }
                        catch (Exception ex)
                        {
                            // A failure on one row shows a message box on this worker thread, and
                            // the loop goes on with the next row.
                            MessageBox.Show(ex.Message + ex.StackTrace);
                        }
                    }
                }
                catch
                {
                    throw;
                }
                // The worker clears its own flag, then checks its partner's. Only when both are 0
                // is the finish invoked, and if both get there the guard in FinishGoldParams stops
                // a second batch.
                this.threadTagOne1 = 0;
                if ((this.threadTagOne1 == 0) && (this.threadTagOne2 == 0))
                {
                    GridDoneHandler delegate2 = new GridDoneHandler(this.FinishGoldParams);
                    this.Invoke(delegate2, new object[] { this.dgv_HjGjc, true });
                }
            }
        }

        /// <summary>
        /// Plain GET that reads the body as UTF-8 with a 20-second timeout and no keep-alive. A
        /// null or empty URL and any exception both give an empty string. Each call raises the
        /// process-wide ServicePointManager connection limit to 512.
        /// </summary>
        public static string GetHtmlString(string Url)
        {
            string result = "";
            //set the default number of connections in http connection pool to 512
            ServicePointManager.DefaultConnectionLimit = 512;

            if (!string.IsNullOrEmpty(Url))
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(Url);
                    request.KeepAlive = false;
                    request.Timeout = 20000;
                    request.Accept = "*/*";
                    request.Referer = "http://www.taobao.com";
                    request.UserAgent = @"Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET4.0C; .NET4.0E)";
                    request.Method = "GET";
                    string cookie = "";
                    // Adds a cookie header whose value is empty.
                    request.Headers.Add("cookie:" + cookie);
                    request.Headers.Set("Pragma", "no-cache");
                    var response = (HttpWebResponse)request.GetResponse();
                    var result_Stream = response.GetResponseStream();
                    StreamReader sr = new StreamReader(result_Stream, Encoding.UTF8);
                    result = sr.ReadToEnd();
                    sr.Close();
                    result_Stream.Close();
                    response.Close();
                }
                catch
                {
                    return "";
                }
            }
            return result;
        }


        /// <summary>
        /// 更新词库数据
        /// </summary>
        private void UpdateGoldRow(RadGridView dgv_hjc, int i, double pinjun, int max, int min, string shuliang, string sczd, string yxlm)
        {
            lock (this.gridLock)
            {
                try
                {
                    dgv_hjc.Rows[i].Cells[4].Value = shuliang;
                    dgv_hjc.Rows[i].Cells[5].Value = pinjun;
                    dgv_hjc.Rows[i].Cells[6].Value = max;
                    dgv_hjc.Rows[i].Cells[7].Value = min;
                    dgv_hjc.Rows[i].Cells[10].Value = yxlm;
                    // The ratios are computed only when cell 3 has text, so rows without a search
                    // count keep their previous cells 8 and 9.
                    if (!string.IsNullOrEmpty(dgv_hjc.Rows[i].Cells[3].Value.ToString()))
                    {
                        double num = Math.Round(ConvertHelper.GetDouble(dgv_hjc.Rows[i].Cells[3].Value.ToString()) /
                                                pinjun, 4);

                        string strNum = num.ToString();
                        if (strNum == "0")
                            dgv_hjc.Rows[i].Cells[8].Value = "无效参数";
                        else if (strNum.IndexOf("穷大") > -1)
                            dgv_hjc.Rows[i].Cells[8].Value = "1000";
                        else
                            dgv_hjc.Rows[i].Cells[8].Value = strNum;

                        num = Math.Round(ConvertHelper.GetCount(shuliang) / ConvertHelper.GetDouble(dgv_hjc.Rows[i].Cells[3].Value), 4);
                        strNum = num.ToString();
                        if (strNum.IndexOf("穷大") > -1)
                            dgv_hjc.Rows[i].Cells[9].Value = "无效参数";
                        else
                            dgv_hjc.Rows[i].Cells[9].Value = strNum;
                    }
                }
                catch (Exception expW)
                {
                    MessageBox.Show(expW.Message + expW.StackTrace);
                }
            }
        }

        /// <summary>
        /// Arithmetic mean rounded to 2 places, with 0.0 for an empty list, e.g. [1, 2] gives 1.5.
        /// </summary>
        private double Average(List<double> strCJCD)
        {
            if (strCJCD.Count == 0)
            {
                return 0.0;
            }
            double sum = 0;
            for (int i = 0; i < strCJCD.Count; i++)
            {
                sum += strCJCD[i];
            }

            return Math.Round(sum / strCJCD.Count, 2);
        }

        /// <summary>
        /// Worker for the rows at even indices. Counter i maps to row 2i, e.g. with 5 rows it
        /// visits 0, 2 and 4 and stops at i=3. Apart from its flag, its quieter error handling and
        /// its shorter UPDATE, the per-row steps match the odd-row worker.
        /// </summary>
        public void FetchGoldParamsEvenRows()
        {
            if (this.dgv_HjGjc.Rows.Count != 0)
            {
                try
                {
                    for (int i = 0; i < this.dgv_HjGjc.Rows.Count; i++)
                    {
                        int row = 2 * i;
                        if (row >= this.dgv_HjGjc.Rows.Count)
                        {
                            this.threadTagOne2 = 0;
                        }
                        if (this.threadTagOne2 == 0)
                        {
                            break;
                        }
                        if (i != 0 && (i % 30) == 0)
                        {
                            Thread.Sleep(30000);
                        }
                        try
                        {
                            object check = dgv_HjGjc.Rows[row].Cells[1].Value;
                            if (check == null || check.ToString() == "" || check.ToString().ToLower() == "false")
                                continue;
                            object fetched = dgv_HjGjc.Rows[row].Cells[6].Value;
                            if (fetched != null && fetched.ToString() != "" && fetched.ToString() != "未获取")
                                continue;

                            string keyWord = dgv_HjGjc.Rows[row].Cells[2].Value.ToString();
                            string url = "http://s.taobao.com/search?q=" + HttpUtility.UrlEncode(keyWord, Encoding.GetEncoding("gb2312")) + "&commend=all&style=grid&tab=all&sort=renqi-desc";
                            string str = userLib.HtmlFetcher.GetHtmlString(url);
                            int tag = 0;
                            while (str.Length < 700 && tag < 5)
                            {
                                tag++;
                                Thread.Sleep(10);
                                str = userLib.HtmlFetcher.GetHtmlString1(url);
                            }

                            GoldRowUnavailableHandler unavailable = new GoldRowUnavailableHandler(this.MarkRowUnavailable);
                            if (str == "")
                            {
                                this.dgv_HjGjc.Invoke(unavailable, new object[] { this.dgv_HjGjc, row });
                                continue;
                            }

                            //开始读取HTML
                            string sscs = "";
                            HtmlAgilityPack.HtmlDocument hdc = new HtmlAgilityPack.HtmlDocument();
                            hdc.LoadHtml(str);
                            HtmlNode hn = hdc.DocumentNode;

                            //先判断是否有类目搜索
                            HtmlNode hn_lm = hn.SelectSingleNode("//div[@class='combobar-copy row']");
                            if (hn_lm != null && hn_lm.InnerText.IndexOf("所有宝贝") > -1)
                            {
                                //找到类目词链接,跳转到新页面读取类目词商品数量
                                url = "http://s.taobao.com" + hn_lm.SelectSingleNode("./div/a").Attributes["href"].Value;
                                str = userLib.HtmlFetcher.GetHtmlString(url + "&sort=renqi-desc");
                                hdc.LoadHtml(str);
                                hn = hdc.DocumentNode;
                            }

                            if (str.IndexOf("根据相关法律法规和政策，无法显示") > -1)
                            {
                                this.dgv_HjGjc.Invoke(unavailable, new object[] { this.dgv_HjGjc, row });
                                continue;
                            }
                            try
                            {
                                HtmlNode hn_sscs1 = hn.SelectSingleNode("//li[@class='result-info' or @class='result-count-cont']");
                                HtmlNode hn_sscs2 = hn.SelectSingleNode("//span[@class='h']");
                                if (hn_sscs1 != null)
                                    sscs = hn_sscs1.InnerText.Replace("件宝贝", "");
                                else
                                {
                                    sscs = hn_sscs2.InnerText.Trim();
                                    if (sscs.IndexOf("万") > -1)
                                        sscs = (ConvertHelper.GetDouble(sscs.Replace("万", "").Trim()) * 10000).ToString();
                                }
                            }
                            catch
                            {
                            }
                            if (string.IsNullOrEmpty(sscs))
                            {
                                this.dgv_HjGjc.Invoke(unavailable, new object[] { this.dgv_HjGjc, row });
                                continue;
                            }

                            HtmlNodeCollection hnc_saleInfo = hn.SelectNodes("//h3[@class='summary']");
                            if (hnc_saleInfo == null)
                            {
                                this.dgv_HjGjc.Invoke(unavailable, new object[] { this.dgv_HjGjc, row });
                                continue;
                            }
                            //读取出来的成交次数
                            List<double> CjcdList = new List<double>();
                            int max = 0;
                            int min = 0;
                            double djcs = 0;
                            string yxlm = "无";
                            string ztc = "";
                            int jishu = hnc_saleInfo.Count > 20 ? 20 : hnc_saleInfo.Count;
                            for (int j = 3; j < jishu; j++)
                            {
                                HtmlNode hn_djcs_1 = hnc_saleInfo[j].SelectSingleNode("../div/div[@class='col dealing']");
                                HtmlNode hn_djcs_2 = hnc_saleInfo[j].SelectSingleNode("../ul/li[@class='deal' or @class='price']/span");
                                HtmlNode hn_ztcs = hnc_saleInfo[j].SelectSingleNode("../../div/div/ul/li[@class='sale']");
                                if (hn_djcs_1 != null || hn_djcs_2 != null || hn_ztcs != null)
                                {
                                    string tempDjcs;
                                    if (hn_djcs_1 != null || hn_djcs_2 != null)
                                    {
                                        tempDjcs = hn_djcs_1 == null ? hn_djcs_2.InnerText.Trim() : hn_djcs_1.InnerText.Trim();
                                        tempDjcs = tempDjcs.Replace("人", " ").Split(' ')[0];
                                        if (tempDjcs.IndexOf("万") > -1)
                                            tempDjcs = (ConvertHelper.GetDouble(tempDjcs.Replace("万", "")) * 10000).ToString();
                                    }
                                    else
                                    {
                                        //读取天猫店的数据
                                        Match m = Regex.Match(hn_ztcs.InnerText.Trim(), "(.*?)人", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                                        tempDjcs = m.Groups[1].Value;
                                    }
                                    CjcdList.Add(ConvertHelper.GetDouble(tempDjcs));
                                }
                            }

                            djcs = Average(CjcdList);
                            CjcdList.Sort();
                            if (CjcdList.Count != 0)
                            {
                                max = (int)CjcdList[CjcdList.Count - 1];
                                min = (int)CjcdList[0];
                            }

                            GoldRowUpdateHandler update = new GoldRowUpdateHandler(this.UpdateGoldRow);
                            this.dgv_HjGjc.Invoke(update, new object[] { this.dgv_HjGjc, row, djcs, max, min, sscs, yxlm, ztc });

                            //更新并保存数据到数据库中
                            string strCJB = Math.Round(ConvertHelper.GetDouble(dgv_HjGjc.Rows[row].Cells[3].Value.ToString()) / djcs, 4).ToString();
                            if (strCJB == "0")
                                strCJB = "无效参数";
                            else if (strCJB.IndexOf("穷大") > -1)
                                strCJB = "1000";
                            string strshzb = Math.Round(ConvertHelper.GetCount(sscs) / ConvertHelper.GetDouble(dgv_HjGjc.Rows[row].Cells[3].Value), 4).ToString();
                            if (strshzb.IndexOf("穷大") > -1)
                                strshzb = "无效参数";
                            int id = ConvertHelper.GetInteger(dgv_HjGjc.Rows[row].Cells[14].Value);

                            lock (this.gridLock)   // both workers append; an unguarded += loses rows
                            pendingUpdateSql += "Update LMcommonCK set sscs='" + sscs + "',djcs='" + djcs + "',sczb='" + max +
                                                "',djlv='" + min + "',zhlv='" + strCJB + "',cjbs='" + strshzb +
                                                "' Where id=" + id + ";";
                        }
                        catch
                        {
                        }
                    }
                    // Clears its own flag and, if the partner is also done, invokes the shared
                    // finish so the batch SQL runs once.
                    this.threadTagOne2 = 0;

                    if ((this.threadTagOne1 == 0) && (this.threadTagOne2 == 0))
                    {
                        GridDoneHandler delegate2 = new GridDoneHandler(this.FinishGoldParams);
                        this.Invoke(delegate2, new object[] { this.dgv_HjGjc, true });
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Writes the 未获取 marker into cells 4–9. Because the workers treat that text in cell 6 as
        /// not yet fetched, marked rows are retried on the next run.
        /// </summary>
        private void MarkRowUnavailable(RadGridView grid, int rowIndex)
        {
            try
            {
                grid.Rows[rowIndex].Cells[4].Value = "未获取";
                grid.Rows[rowIndex].Cells[5].Value = "未获取";
                grid.Rows[rowIndex].Cells[6].Value = "未获取";
                grid.Rows[rowIndex].Cells[7].Value = "未获取";
                grid.Rows[rowIndex].Cells[8].Value = "未获取";
                grid.Rows[rowIndex].Cells[9].Value = "未获取";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the grid-wide EnableSorting flag once per column. A grid with no columns keeps its
        /// current setting.
        /// </summary>
        private void SetSorting(RadGridView grid, bool enabled)
        {
            for (int i = 0; i < grid.ColumnCount; i++)
            {
                if (enabled)
                {
                    grid.EnableSorting = true;
                }
                else
                {
                    grid.EnableSorting = false;
                }
            }
        }

        /// <summary>
        /// Select-all for whichever tab is active: the check cell of every row gets the text "True"
        /// or "False", which CheckSelection and the save and export code compare against.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (radTabStrip1.SelectedTab == radTabStrip1.Items[0])
            {
                if (checkBox1.Checked)
                {
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        dgv.Rows[i].Cells[1].Value = "True";

                    }
                }
                if (!checkBox1.Checked)
                {
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        dgv.Rows[i].Cells[1].Value = "False";
                    }
                }
            }
            if (radTabStrip1.SelectedTab == radTabStrip1.Items[1])
            {
                if (checkBox1.Checked)
                {
                    for (int i = 0; i < dgv_HjGjc.Rows.Count; i++)
                    {
                        dgv_HjGjc.Rows[i].Cells[1].Value = "True";

                    }
                }
                if (!checkBox1.Checked)
                {
                    for (int i = 0; i < dgv_HjGjc.Rows.Count; i++)
                    {
                        dgv_HjGjc.Rows[i].Cells[1].Value = "False";
                    }
                }
            }
        }

        /// <summary>
        /// Inverts the check cell of every row on the active tab. Any value whose text is not
        /// exactly "True" becomes "True", e.g. a bool false prints as "False" and is flipped to
        /// "True".
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (radTabStrip1.SelectedTab == radTabStrip1.Items[0])
            {
                for (int i = 0; i < dgv.RowCount; i++)
                {
                    dgv.Rows[i].Cells[1].Value = dgv.Rows[i].Cells[1].Value.ToString() != "True" ? "True" : "False";
                }
            }
            if (radTabStrip1.SelectedTab == radTabStrip1.Items[1])
            {
                for (int i = 0; i < dgv_HjGjc.RowCount; i++)
                {
                    dgv_HjGjc.Rows[i].Cells[1].Value = dgv_HjGjc.Rows[i].Cells[1].Value.ToString() != "True" ? "True" : "False";
                }
            }
        }

        /// <summary>
        /// Switches to the library tab, which also runs the tab handler, then rebuilds the library
        /// grid from the database.
        /// </summary>
        private void radButton6_Click(object sender, EventArgs e)
        {
            radTabStrip1.SelectedTab = radTabStrip1.Items[1];
            ReloadLibrary();
        }

        /// <summary>
        /// Hides the grid and brings the loading picture to the front before the background load
        /// starts. SetGridVisible reverses both when the load ends.
        /// </summary>
        private void ReloadLibrary()
        {
            dgv_HjGjc.Visible = false;
            dgv_HjGjc.Rows.Clear();
            pictureBox2.BringToFront();
            Thread thread = new Thread(new ThreadStart(this.LoadLibraryRows));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Background loader. It first blanks the metric columns of every stored row whose ztc
        /// holds a value, then re-reads the table and sends its rows to the UI in batches. The
        /// Invoke calls are synchronous, so clearing the batch list right after is safe for the
        /// rows already added.
        /// </summary>
        private void LoadLibraryRows()
        {
            Thread.Sleep(50);
            GoldRowsAddHandler delegate2 = new GoldRowsAddHandler(this.AddLibraryRows);

            DataTable dataTable = dbHelper.ExecuteDataTable("select * from LMcommonCK where userName='" + QuoteSql(UserSession.DataFolder) + "'", null);
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                int id = ConvertHelper.GetInteger(dataTable.Rows[i]["id"]);
                // A row qualifies when ztc reads as a positive number or has any text at all.
                if (ConvertHelper.GetDouble(dataTable.Rows[i]["ztc"]) > 0 || ConvertHelper.GetString(dataTable.Rows[i]["ztc"]) != "")
                {
                    string strSql = "UPDATE LMcommonCK SET sscs = '',djcs = '',sczb = '',djlv = '',zhlv = '',cjbs = '',ztc = '' WHERE id = " + id + " ";
                    dbHelper.ExecuteNonQuery(strSql, null);
                }
            }

            DataTable dataTable1 = dbHelper.ExecuteDataTable("select * from LMcommonCK where userName='" + QuoteSql(UserSession.DataFolder) + "'", null);
            if (dataTable1 != null && dataTable1.Rows.Count > 0)
            {
                RecordCountHandler delegate3 = new RecordCountHandler(this.ShowRecordCount);
                base.Invoke(delegate3, new object[] { dataTable1.Rows.Count });
                List<List<string>> llstr = new List<List<string>>();
                List<string> lstr = null;
                for (int i = 0; i < dataTable1.Rows.Count; i++)
                {
                    lstr = new List<string>();
                    // The order here, indices 0–10, is the order AddLibraryRows reads back:
                    // keyword, searchers, item count, four metrics, two ratios, ztc, source label,
                    // id.
                    lstr.Add(dataTable1.Rows[i]["keyWord"].ToString());
                    lstr.Add(dataTable1.Rows[i]["ssrs"].ToString());
                    lstr.Add(dataTable1.Rows[i]["sscs"].ToString());
                    lstr.Add(dataTable1.Rows[i]["djcs"].ToString());
                    lstr.Add(dataTable1.Rows[i]["sczb"].ToString());
                    lstr.Add(dataTable1.Rows[i]["djlv"].ToString());
                    lstr.Add(dataTable1.Rows[i]["zhlv"].ToString());
                    lstr.Add(dataTable1.Rows[i]["cjbs"].ToString());
                    lstr.Add(dataTable1.Rows[i]["ztc"].ToString());
                    // Source label shown in grid column 12 and exported as the last CSV column.
                    lstr.Add("普通词库");
                    lstr.Add(dataTable1.Rows[i]["id"].ToString());
                    llstr.Add(lstr);
                    // A batch is sent at every index divisible by 100, plus one for the last row.
                    // For 250 rows the batches are row 0 alone, rows 1–100, rows 101–200 and rows
                    // 201–249.
                    if (i % 100 == 0)
                    {
                        Thread.Sleep(80);
                        base.Invoke(delegate2, new object[] { llstr, false });
                        llstr.Clear();
                    }
                    else if (i == dataTable1.Rows.Count - 1)
                    {
                        Thread.Sleep(20);
                        base.Invoke(delegate2, new object[] { llstr, false });
                        llstr.Clear();
                    }
                }

            }
            // The grid is made visible at the end even when the table was empty, which also sends
            // the loading picture back.
            GridVisibilityHandler delegate4 = new GridVisibilityHandler(this.SetGridVisible);
            base.Invoke(delegate4, new object[] { dgv_HjGjc, true });
        }

        private void ShowRecordCount(int count)
        {
            this.lblNum.Text = count.ToString() + "个";
        }

        private void SetGridVisible(Control control, bool visible)
        {
            control.Visible = visible;
            if (visible)
            {
                pictureBox2.SendToBack();
            }
        }

        /// <summary>
        /// Runs on the UI thread and appends one grid row per list entry. A row with an empty item
        /// count starts checked, so the next gold-parameter run picks it up, and a filled row
        /// starts unchecked. The id goes into hidden column 14, which delete, the workers and
        /// export read.
        /// </summary>
        private void AddLibraryRows(List<List<string>> llstr, bool isData)
        {
            for (int i = 0; i < llstr.Count; i++)
            {
                int count = dgv_HjGjc.RowCount;//得到当前行的总数
                dgv_HjGjc.RowCount += 1;
                dgv_HjGjc.Rows[count].Cells[0].Value = count + 1;
                if (llstr[i][2].Trim().Equals(""))
                    dgv_HjGjc.Rows[count].Cells[1].Value = true; // 添加checkbox被选中的状态
                else
                    dgv_HjGjc.Rows[count].Cells[1].Value = false;

                dgv_HjGjc.Rows[count].Cells[2].Value = llstr[i][0];
                dgv_HjGjc.Rows[count].Cells[3].Value = llstr[i][1];
                dgv_HjGjc.Rows[count].Cells[4].Value = llstr[i][2];
                dgv_HjGjc.Rows[count].Cells[5].Value = llstr[i][3];
                dgv_HjGjc.Rows[count].Cells[6].Value = llstr[i][4];
                dgv_HjGjc.Rows[count].Cells[7].Value = llstr[i][5];
                dgv_HjGjc.Rows[count].Cells[8].Value = llstr[i][6];
                dgv_HjGjc.Rows[count].Cells[9].Value = llstr[i][7];
                dgv_HjGjc.Rows[count].Cells[10].Value = llstr[i][8];
                dgv_HjGjc.Rows[count].Cells[12].Value = llstr[i][9];
                dgv_HjGjc.Rows[count].Cells[14].Value = llstr[i][10];
            }
        }

        /// <summary>
        /// Rebuilds the submenu of product keyword libraries for this user each time the button is
        /// clicked. Each item shows ckName and carries its id in Tag for radMenuItem_Click. When
        /// there are none, a placeholder item is added without a click handler.
        /// </summary>
        private void radSplitButton1_Click(object sender, EventArgs e)
        {
            DataTable dt = dbHelper.ExecuteDataTable(
                "select id,ckName from bbck where bbtag='0' and userName='" + QuoteSql(UserSession.DataFolder) + "'", null);

            if (radMenuItem2.Items.Count != 0)
                radMenuItem2.Items.Clear();
            if (dt != null && dt.Rows.Count != 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    RadMenuItem rmi = new RadMenuItem(dt.Rows[i]["ckName"].ToString(), dt.Rows[i]["id"]);

                    rmi.Font = new Font("微软雅黑", 9F);
                    rmi.Click += radMenuItem_Click;
                    this.radMenuItem2.Items.Add(rmi);
                }
            }
            else
            {
                RadMenuItem rmi = new RadMenuItem("没有可选宝贝词库", "");
                    rmi.Font = new Font("微软雅黑", 9F);
                    this.radMenuItem2.Items.Add(rmi);
            }
        }

        /// <summary>
        /// Copies the checked library rows into the words table of the chosen product library,
        /// skipping words that library already has. Quotes are doubled in the Select filter so
        /// keywords containing them still match.
        /// </summary>
        private void radMenuItem_Click(object sender,EventArgs e)
        {
            //判断dgv是否记录为空
            if (dgv_HjGjc.Rows.Count == 0)
            {
                MessageBox.Show("筛选结果为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (this.CheckSelection(dgv_HjGjc, 1, "至少选择一项！") != 0)//判断被选中行是否存在
                {
                    RadMenuItem rmi = (RadMenuItem)sender;
                    string index = rmi.Tag.ToString();
                    List<List<string>> values = new List<List<string>>();
                    List<string> vals = null;
                    DataTable dt = dbHelper.ExecuteDataTable("select word from words where bbkuid='" + QuoteSql(index) + "'", null);
                for (int i = 0; i < this.dgv_HjGjc.RowCount; i++)
                {
                    if (this.dgv_HjGjc.Rows[i].Cells[1].Value.ToString().ToLower() == "true" && dt.Select("word='" + this.dgv_HjGjc.Rows[i].Cells[2].Value.ToString().Replace("'", "''") + "'").Length == 0)
                    {
                        vals = new List<string>();
                        vals.Add(this.dgv_HjGjc.Rows[i].Cells[2].Value.ToString());  //词库分析页面的关键词
                        vals.Add(this.dgv_HjGjc.Rows[i].Cells[3].Value.ToString());  //搜索人数据
                        vals.Add(this.dgv_HjGjc.Rows[i].Cells[4].Value.ToString());  //宝贝数量
                        vals.Add(this.dgv_HjGjc.Rows[i].Cells[5].Value.ToString());  //平均成交
                        vals.Add(this.dgv_HjGjc.Rows[i].Cells[6].Value.ToString());  //最高成交
                        vals.Add(this.dgv_HjGjc.Rows[i].Cells[7].Value.ToString());  //最低成交
                        vals.Add(this.dgv_HjGjc.Rows[i].Cells[8].Value.ToString());  //低估率
                        vals.Add(this.dgv_HjGjc.Rows[i].Cells[9].Value.ToString());  //竞争度
                        vals.Add(this.dgv_HjGjc.Rows[i].Cells[10].Value.ToString());  //转化率
                        values.Add(vals);
                    }
                }
                if (values.Count != 0)
                {
                    // The highest id is read before and after the batch insert, and each id in
                    // between gets a t_word_property row. E.g. before 40 and after 43 gives rows
                    // for 41, 42 and 43, assuming the new words took consecutive ids above the old
                    // maximum.
                    DataTable dTaleMax = dbHelper.ExecuteDataTable("select max(id) from words", null);
                    // Parameter names line up with the nine values per row. The library id is put
                    // into the SQL text directly instead of being passed as a parameter.
                    string[] strs = new string[] { "word", "ssrs", "bbsl", "pjcj", "zgcj", "zdcj", "dgl", "zhulujzd", "yxlm" };
                    string sql = "insert into words (word,ssrs,bbsl,pjcj,zgcj,zdcj,dgl,zhulujzd,yxlm,bbkuid) values(@word,@ssrs,@bbsl,@pjcj,@zgcj,@zdcj,@dgl,@zhulujzd,@yxlm,'" + QuoteSql(index) +"')";
                    dbHelper.InsertMore(sql, values, strs);
                    DataTable dTaleMin = dbHelper.ExecuteDataTable("select max(id) from words", null);
                    for (int i = ConvertHelper.GetInteger(dTaleMax.Rows[0][0]); i < ConvertHelper.GetInteger(dTaleMin.Rows[0][0]); i++)
                    {
                        dbHelper.ExecuteNonQuery("insert into t_word_property(state,wid,leve,remark)values(0,"+(i+1)+",2,'')", null);
                    }
                }
                // Reports the number of rows queued after duplicates were removed, and also runs
                // when nothing was queued.
                MessageBox.Show("导入成功，排除词库中已有的，一共导入 " + values.Count + "个 \r\n查看数据请先刷新该宝贝表格", "提醒",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }       
        /// <summary>
        /// Shows the first tab's fetch and save buttons or the library tab's action buttons. On the
        /// library tab it also steps keywordTabState, which makes the second visit reload the grid.
        /// </summary>
        private void radTabStrip1_TabSelected(object sender, TabEventArgs e)
        {
            if (radTabStrip1.SelectedTab == radTabStrip1.Items[0])
            {
                radButton2.Visible = false;
                radButton1.Visible = true;
                radButton4.Visible = true;
                radButton5.Visible = false;//获取黄金参数并保存
                radButton6.Visible = false;//从云词库更新
                radSplitButton1.Visible = false;//导入到宝贝词库
                radButton3.Visible = false;//删除选中项
            }
            if (radTabStrip1.SelectedTab == radTabStrip1.Items[1])
            {
                radButton2.Visible  = true;
                radButton1.Visible = false;
                radButton4.Visible = false;
                radButton5.Visible = true;
                radButton6.Visible = true;
                radSplitButton1.Visible = true;
                radButton3.Visible = true;
                if (this.keywordTabState == 1)
                {
                    ReloadLibrary();
                    keywordTabState = 2;
                }
                if (this.keywordTabState == 0)
                {
                    this.keywordTabState = 1;
                }
            }
        }

      

        /// <summary>
        /// True as soon as any library row's check cell reads "True". Unlike CheckSelection it
        /// ignores row visibility and shows no message.
        /// </summary>
        private bool HasCheckedRow()
        {
            bool result = false;
            if (dgv_HjGjc.Rows.Count > 0)
            {
                for (int i = 0; i < dgv_HjGjc.Rows.Count; i++)
                {
                    if (ConvertHelper.GetString(dgv_HjGjc.Rows[i].Cells[1].Value) == "True")
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 获取优先类目 
        /// </summary>
        /// <param name="Keywords"></param>
        /// <returns></returns>
        private string RequestCategoryData(string Keywords)
        {
            HttpWebAgent httpWebAgent = new HttpWebAgent();
            httpWebAgent.Method = "POST";
            Keywords = UserSession.UrlEncode(Keywords); //关键词编码
            httpWebAgent.Url = "http://new.subway.simba.taobao.com/insight/loadRelCat.htm?bidword=" + Keywords;
            httpWebAgent.Header = "Content-Type:application/x-www-form-urlencoded; charset=UTF-8";
            httpWebAgent.Cookie = ztcCookie;
            httpWebAgent.PostData = "_referer=/tools/insight-old/queryresult?kws=" + Keywords + "&tab=tabs-category&isAjaxRequest=true&sla=json&token=" + TaobaoToken_ztc;
            httpWebAgent.Referer = "http://new.subway.simba.taobao.com/";

            byte[] array = null;
            string strBuildercategory = "";
            try
            {
                array = httpWebAgent.UploadData();
            }
            catch
            {
            }
            if (array != null) // 采集返回到字符串类里面
                strBuildercategory = Encoding.UTF8.GetString(array);
            return strBuildercategory;
        }

        /// <summary>
        /// 获取优先类目 
        /// </summary>
        /// <param name="Keywords"></param>
        /// <returns></returns>
        private string GetPreferredCategory(string Keywords)
        {
            string category = "";

            string strBuildercategory = RequestCategoryData(Keywords);

            if (strBuildercategory.IndexOf("sessionId") == -1 && strBuildercategory.IndexOf("失效") == -1)
            {
                string str4 = "[";
                int num = strBuildercategory.IndexOf(str4);
                if (num > -1)
                {
                    // Skips past the first "[" and then past the next "[" in what remains, and the
                    // following step cuts at the next "]", which leaves the inner array's text.
                    strBuildercategory = strBuildercategory.Substring(num + str4.Length).Substring(strBuildercategory.Substring(num + str4.Length).IndexOf("[") + 1);

                    str4 = "]";
                    num = strBuildercategory.IndexOf(str4);
                    strBuildercategory = strBuildercategory.Substring(0, num);


                    // The array text is split into objects at "},", and only the first object
                    // mentioning category is used. Example: a chunk with
                    // "category":"A&gt;B","analysisData" gives "A&gt;B", after splitting on the
                    // two keys.
                    string[] tmpStr = strBuildercategory.Split(new string[] { "},"}, StringSplitOptions.None);
                    int intno = 0;
                    for (int i = 0; i < tmpStr.Length; i++)
                    {
                        if (tmpStr[i].IndexOf("category") != -1)
                        {
                            intno += 1;
                            category += tmpStr[i].Split(new string[] { "\"category\":", "\"analysisData\"" }, StringSplitOptions.RemoveEmptyEntries)[1];
                            break;
                        }
                    }


                }

                if (category.Equals(""))
                    category = "暂无数据";
                else
                {
                    // Continuing the example, commas, semicolons and quotes are removed and "&gt"
                    // becomes "-", so "A&gt;B" ends as "A-B".
                    category = category.Replace(",", "");
                    category = category.Replace(";", "");
                    category = category.Replace("&gt", "-");
                    category = category.Replace("\"", "");

                }

            }

            return category;
        }

        /// <summary>
        /// Background worker started by radButton2_Click. It logs in through the browser, then for
        /// each checked row whose cell 10 is empty or holds the no-data marker, it waits on
        /// pauseEvent, sleeps 2 seconds and looks up the category. It also sleeps 10 seconds after
        /// every 20 rows. At the end the button caption is reset through Invoke.
        /// </summary>
        private void FetchPreferredCategories()
        {
            // Formatting to seconds and parsing back drops the milliseconds, so later comparisons
            // in WaitForLogin work on whole seconds.
            lastActivityTime = ConvertHelper.GetDateTime(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            if (dgv_HjGjc.Rows.Count > 0)
            {
                NavigateAndWait("http://subway.simba.taobao.com/login.htm?spm=0.0.0.0.WyJeoV&outSideKey=taobao", webBrowser1);
                for (int i = 0; i < dgv_HjGjc.Rows.Count; i++)
                {
                    if (i > 0 && (i % 20) == 0)
                    {
                        Thread.Sleep(10000);
                    }
                    if (ConvertHelper.GetString(dgv_HjGjc.Rows[i].Cells[1].Value) == "True")
                    {
                        if (dgv_HjGjc.Rows[i].Cells[10].Value.ToString().Equals("") || dgv_HjGjc.Rows[i].Cells[10].Value.ToString().Equals("暂无数据"))
                        {
                            userLib.ZtcItems item = new userLib.ZtcItems();
                            item.KeyWords = dgv_HjGjc.Rows[i].Cells[2].Value.ToString();

                            // Blocks here while the pause button has reset the event, so a pause
                            // takes effect before the next keyword, not in the middle of one.
                            this.pauseEvent.WaitOne();
                            System.Threading.Thread.Sleep(2000);
                            item.YXLM = this.GetPreferredCategory(dgv_HjGjc.Rows[i].Cells[2].Value.ToString());
                            // An empty result means the session markers appeared, so the browser
                            // is sent to the keyword's query page to refresh the login and the
                            // lookup is tried once more.
                            if (item.YXLM.Equals(""))// 重新加载WEB
                            {
                                NavigateAndWait(" http://subway.simba.taobao.com/#!/tools/insight-old/queryresult?kws=" + UserSession.UrlEncode(item.KeyWords) + "&tab=tabs-category", webBrowser1);
                                item.YXLM = GetPreferredCategory(dgv_HjGjc.Rows[i].Cells[2].Value.ToString());
                            }
                            if (!item.YXLM.Equals(""))
                            {
                                CategoryCellHandler delegate2 = new CategoryCellHandler(this.SetCategoryCell);
                                base.Invoke(delegate2, new object[] { i, item.YXLM });
                                lastActivityTime = ConvertHelper.GetDateTime(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
                            }
                        }
                    }
                }
                ButtonTextHandler delegate3 = new ButtonTextHandler(this.SetCategoryButtonText);
                base.Invoke(delegate3, new object[] { "获取优先类目" });
            }
        }

        private void SetCategoryCell(int rowIndex, string category)
        {
            dgv_HjGjc.Rows[rowIndex].Cells[10].Value = category;
        }

        private void SetCategoryButtonText(string text)
        {
            radButton2.Text = text;
        }

        /// <summary>
        /// Busy-waits while pumping Windows messages, so the WebBrowser keeps loading during the
        /// wait. It is meant to run on the UI thread.
        /// </summary>
        private void Delay(int milliseconds)
        {
            DateTime now = DateTime.Now;
            while (now.AddMilliseconds(milliseconds) > DateTime.Now)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Invoked on the UI thread by NavigateAndWait. Each pass waits 50 ms, then loops until the
        /// document is complete, the browser is idle and the body contains 消息中心. The wait gives up
        /// with true when the minutes part of the gap since lastActivityTime exceeds 3, e.g. a gap
        /// of 4 min 10 s.
        /// </summary>
        private bool WaitForLogin(WebBrowser browser)
        {
            DateTime now;
            do
            {
                DelayHandler delegate2 = new DelayHandler(this.Delay);
                base.Invoke(delegate2, new object[] { 50 });
                now = DateTime.Now;
                now = ConvertHelper.GetDateTime(now.ToString("yyyy-MM-dd hh:mm:ss"));
                TimeSpan span = new TimeSpan(now.Ticks - this.lastActivityTime.Ticks);
                int minutes = span.Minutes;
                if (minutes > 3)
                {
                    return true;
                }
            }
            while (browser.ReadyState != WebBrowserReadyState.Complete || browser.IsBusy || browser.Document.Body.InnerHtml.IndexOf("消息中心") == -1);

            string url = browser.Url.ToString();

            // A final URL containing "res" returns false, so NavigateAndWait navigates again.
            // Otherwise the cookie, page HTML and token are captured for RequestCategoryData.
            if (url.Contains("res"))
            {
                return false;
            }
            else
            {
                ztcCookie = UserClassLibrary.GetFullCookie.FullWebBrowserCookie.GetCookieInternal(new Uri(browser.Document.Url.ToString()), true);
                ztcPageHtml = this.webBrowser1.Document.Body.InnerHtml;
                string cookie = UserClassLibrary.GetFullCookie.FullWebBrowserCookie.GetCookieInternal(new Uri(browser.Document.Url.ToString()), true);
                TaobaoToken_ztc = this.GetZtcToken(cookie); // 获取token 值

                return true;
            }
        }

        /// <summary>
        /// 获取直通车的TOKEN值
        /// </summary>
        /// <param name="cookie"></param>
        /// <returns></returns>
		private string GetZtcToken(string cookie)
        {
            HttpWebAgent httpWebAgent = new HttpWebAgent();
            httpWebAgent.Method = "POST";
            httpWebAgent.Url = "http://new.subway.simba.taobao.com/bpenv/getLoginUserInfo.htm";
            httpWebAgent.Cookie = cookie;
            httpWebAgent.PostData = "_referer=";
            httpWebAgent.Referer = "\thttp://new.subway.simba.taobao.com/";

            byte[] array = null;
            string result = "";
            try
            {
                array = httpWebAgent.UploadData();
            }
            catch
            {
            }
            if (array != null)
                result = System.Text.Encoding.UTF8.GetString(array);

            string[] array2 = result.Split(new char[]
			{
				','
			});
            if (array2 != null && array2.Length > 0)
            {
                int i;
                for (i = 0; i < array2.Length; i++)
                {
                    if (array2[i].Split(new char[]
					{
						':'
					})[0].Replace("\"", "").Equals("token"))
                    {
                        break;
                    }
                }
                if (i < array2.Length)
                {
                    result = array2[i].Split(new char[]
				    {
					    ':'
				    })[1].Replace("\"", "");
                }
            }
            return result;
        }

        /// <summary>
        /// Runs on the category worker. Navigation and the wait both go through Invoke, so the
        /// worker blocks until WaitForLogin returns on the UI thread. A false result navigates
        /// again and gives 0; a true result gives 1.
        /// </summary>
        private int NavigateAndWait(string url, WebBrowser browser)
        {
            // Called from the category fetch thread: the browser is driven on the UI thread.
            base.Invoke(new MethodInvoker(delegate { browser.Navigate(url); }));
            LoginCheckHandler delegate2 = new LoginCheckHandler(this.WaitForLogin);
            int result;
            if (!(bool)base.Invoke(delegate2, new object[] { browser }))
            {
                base.Invoke(new MethodInvoker(delegate { browser.Navigate(url); }));
                result = 0;
            }
            else
            {
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// The caption holds the state: start runs the worker and switches to the pause caption;
        /// pause resets pauseEvent and shows the continue caption; continue sets the event and
        /// shows the pause caption again. Starting needs at least one checked row.
        /// </summary>
        private void radButton2_Click(object sender, EventArgs e) //获取优先类目
        {
            if (radButton2.Text.Equals("获取优先类目"))
            {
                if (!HasCheckedRow())
                {
                    MessageBox.Show("您没有选择任何数据，暂无数据获取！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                radButton2.Text = "暂停";
                Thread thread = new Thread(new ThreadStart(this.FetchPreferredCategories));
                thread.IsBackground = true;
                thread.Start();
            }
            else if (radButton2.Text.Equals("暂停"))
            {
                pauseEvent.Reset();
                radButton2.Text = "继续";
            }
            else
            {
                pauseEvent.Set();
                radButton2.Text = "暂停";
            }
        }
        /// <summary>
        /// Delegate signatures used with Invoke to run the matching methods above on the UI thread.
        /// </summary>
        private delegate void KeywordCountHandler(string strCount);

        private delegate void ControlTextHandler(Control c, string str);

        private delegate void DataTableHandler(DataTable dt);

        private delegate void GridDoneHandler(RadGridView dgv_hjc, bool p);

        private delegate void GoldRowUpdateHandler(RadGridView dgv_hjc, int i, double pinjun, int max, int min, string shuliang, string sczd, string yxlm);

        private delegate void GoldRowUnavailableHandler(RadGridView rgv, int i);

        private delegate void RecordCountHandler(int counts);

        private delegate void GridVisibilityHandler(Control c, bool b);

        private delegate void GoldRowsAddHandler(List<List<string>> llstr, bool b);

        private delegate void CategoryCellHandler(int i, string lm);

        private delegate void ButtonTextHandler(string w);

        private delegate void DelayHandler(int secnum);

        private delegate bool LoginCheckHandler(WebBrowser webs);
    }
}
