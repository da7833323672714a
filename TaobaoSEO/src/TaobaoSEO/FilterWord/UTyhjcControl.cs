/*
 * Shows the keyword rows stored for the 'admin' entry of the local SQLite database in a grid and
 * lets the user tick, fetch, save, delete and export them. Loading runs on a background thread
 * that sorts the rows by search count and hands them to the UI thread in batches through Invoke,
 * hiding the grid behind a picture box until the last batch is in. The grid itself is the shared
 * state between every action: cell 1 holds the tick as the string "True" or "False", and hidden
 * cell 14 holds the id of the matching row in the words table. Save writes edited cells back by
 * that id. Delete removes ticked ids and then reloads the whole grid. Export reads the ticked rows
 * straight from the cells, and header sorting uses MixedComparer to order numbers by value and
 * text by byte length.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using userLib;
using ZalroLio.Common;

namespace TaobaoSEO.FilterWord
{
    /// <summary>
    /// 导数据，关键词筛选,黄金关键词分析
    /// </summary>
    public partial class UTyhjcControl : UserControl
    {
        /// <summary>
        /// The database file sits in a DB folder under the startup path; with FailIfMissing=false
        /// the SQLite provider creates an empty file instead of failing when it is absent.
        /// </summary>
        SQLiteDBHelper sqliteDBHelper = new SQLiteDBHelper(Application.StartupPath + "\\DB\\pagedata130722.db;Pooling=true;FailIfMissing=false");
        /// <summary>
        /// A single comparer instance serves every CustomSorting call; it keeps no state between
        /// comparisons.
        /// </summary>
        MixedComparer comparerCookie = new MixedComparer();
        /// <summary>
        /// Counts loads, so the Load event fills the grid only the first time; later reloads come
        /// from the refresh button or from deletion.
        /// </summary>
        int bdCount = 0;
        public UTyhjcControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overrides template settings on the grid
            // the designer has just built.
            ImportCk(dgv_HjGjc);
        }
        /// <summary>
        /// Compares two cell values with MixedComparer and negates the result for any order other
        /// than ascending. For example, "12" against "9" gives 1 when ascending and -1 when
        /// descending. If anything throws, SortResult is left as the grid set it.
        /// </summary>
        private void dgv_HjGjc_CustomSorting(object sender, GridViewCustomSortingEventArgs e)
        {
            try
            {
                if (e.Column.SortOrder == RadSortOrder.Ascending)
                    e.SortResult = comparerCookie.Compare(e.CellValue1, e.CellValue2);
                else
                    e.SortResult = comparerCookie.Compare(e.CellValue1, e.CellValue2) * -1;
            }
            catch { }
        }
        /// <summary>
        /// Stops users from adding rows, opening context menus or reordering columns, allows row
        /// and column resizing, and sets Fill mode so the columns span the grid width. An exception
        /// stops the remaining settings and is swallowed.
        /// </summary>
        private void ImportCk(RadGridView dgv_)
        {
            try
            {
                //这两行代码是不让出现最前面一列关于表头格式的一些设置
                dgv_.MasterGridViewTemplate.ShowRowHeaderColumn = false;
                dgv_.MasterGridViewTemplate.AllowAddNewRow = false;
                dgv_.MasterGridViewTemplate.AllowCellContextMenu = false;
                dgv_.MasterGridViewTemplate.AllowColumnHeaderContextMenu = false;
                dgv_.MasterGridViewTemplate.AllowColumnResize = true;
                dgv_.MasterGridViewTemplate.AllowRowResize = true;
                dgv_.ShowGroupPanel = false;
                dgv_.MasterGridViewTemplate.AllowColumnReorder = false;
                dgv_.MasterGridViewTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            }
            catch { }
        }

        /// <summary>
        /// Each formatted cell gets a 10-point font, which replaces the 12-point font the designer
        /// gives the grid; a new Font is created on every formatting event.
        /// </summary>
        private void dgv_HjGjc_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            e.CellElement.Font = new Font("微软雅黑", 10F);
        }

        private void UTyhjcControl_Load(object sender, EventArgs e)
        {
            // Only the first Load triggers a fetch; the flag is set after the background load
            // starts, not after it finishes.
            if (bdCount == 0)
            {
                GetBdHjgjc();
                bdCount = 1;
            }
        }
        /// <summary>
        /// 检查是否有选中行
        /// </summary>
        /// <param name="dgv">那一个datagridview</param>
        /// <param name="iColumn">那一列</param>
        /// <param name="msg">提示信息</param>
        /// <returns>容错是否成功</returns>
        private int CheckSelectRows(RadGridView dgv, int iColumn, string msg)
        {
            // Counts visible rows whose tick cell converts to exactly "True". If none are found,
            // it shows msg and returns 0; otherwise it returns 1 and shows nothing.
            int xzh = 0;
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (ConvertHelper.GetString(dgv.Rows[i].Cells[iColumn].Value) == "True" && dgv.Rows[i].IsVisible == true)
                {
                    xzh++;
                }
            }
            if (xzh == 0)
            {
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 0;
            }
            return 1;
        }
        private void radButton2_Click(object sender, EventArgs e)
        {
            // The button caption doubles as the state flag: this caption means idle, and any other
            // caption means the fetch threads are running.
            if (radButton2.Text == "获取黄金参数")
            {
                if (dgv_HjGjc.RowCount == 0)
                {
                    MessageBox.Show("没有可获取的数据", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (CheckSelectRows(dgv_HjGjc, 1, "请选择要获取参数的行！") == 0)
                    return;
                // The caption changes before the threads start, so a second click takes the stop
                // branch.
                radButton2.Text = "停 止";
                getMoreRadArg getArgCk = new getMoreRadArg();
                getArgCk.btn_rd = radButton2;
                getArgCk.tstimes = 0;
                // These are static flags on getMoreRadArg, shared by every instance; the stop
                // branch below sets both to 0.
                getMoreRadArg.threadTagOne1_rd = 1;
                getMoreRadArg.threadTagOne2_rd = 1;
                getArgCk.ResultGrid = dgv_HjGjc;
                // Two background threads run two methods of the same getMoreRadArg instance, so
                // they share its fields, including the grid and button references. Being
                // background threads, they do not keep the process alive on exit.
                Thread thread = new Thread(new ThreadStart(getArgCk.resultYY1_rd));
                thread.IsBackground = true;
                Thread thread2 = new Thread(new ThreadStart(getArgCk.resultYY2_rd));
                thread2.IsBackground = true;
                thread.Start();
                thread2.Start();

            }
            else
            {
                // Stopping turns grid sorting on, although the designer starts the grid with
                // EnableSorting false; from then on header clicks reorder rows through
                // dgv_HjGjc_CustomSorting.
                StopColHeaderSort(dgv_HjGjc, true);
                getMoreRadArg.threadTagOne1_rd = 0;
                getMoreRadArg.threadTagOne2_rd = 0;
                radButton2.Text = "获取黄金参数";
            }
        }
        /// <summary>
        /// 停止弃用关键词词表头上出现的排序箭头
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="xz"></param>
        private void StopColHeaderSort(RadGridView dgv, bool xz)
        {
            // Assigns the same grid-wide EnableSorting value once per column, so with at least one
            // column the flag ends equal to xz; with no columns it is left unchanged.
            for (int i = 0; i < dgv.ColumnCount; i++)
            {
                if (xz == true)
                {
                    dgv.EnableSorting = true;
                }
                else
                {
                    dgv.EnableSorting = false;
                }
            }
        }

        private void radButton4_Click(object sender, EventArgs e)
        {
            // Refresh throws away the current grid contents, including unsaved edits and ticks,
            // and reloads from the database.
            GetBdHjgjc();
        }
        public void GetBdHjgjc()
        {
            // Clearing the sort expressions makes rows appear in the order the loader supplies
            // them, which is descending search count.
            dgv_HjGjc.MasterGridViewTemplate.SortExpressions.Clear();//清除掉表头的排序规则
            // The grid stays hidden behind the picture box until getBdHjgjc finishes and calls
            // visibleControl through Invoke.
            dgv_HjGjc.Visible = false;
            dgv_HjGjc.Rows.Clear();
            pictureBox2.BringToFront();//显示背景gif动画
            Thread thread = new Thread(new ThreadStart(getBdHjgjc));
            thread.IsBackground = true;
            thread.Start();
        }
        private void getBdHjgjc()
        {
            // Runs on a worker thread. Every change to the grid inside goes through this.Invoke,
            // and the database work stays on this thread.
            Thread.Sleep(50);
            AppendRowsHandler dHjck = new AppendRowsHandler(AddToHjck);
            int bbId = 0;
            // Only the first bbCK row for 'admin' is used. If there is none, one is inserted and
            // its id is read back with the same query.
            DataTable bbCK_dt = sqliteDBHelper.ExecuteDataTable("select id from bbCK where userName = 'admin'", null);
            if (bbCK_dt != null && bbCK_dt.Rows.Count > 0)
            {
                bbId = ConvertHelper.GetInteger(bbCK_dt.Rows[0]["id"]);
            }
            else
            {
                string sqlK = "INSERT INTO bbCK (ckName,userName) values (@ckName,@userName)";
                SQLiteParameter[] parameter = 
				{			             	
					new SQLiteParameter("@ckName",  "黄金关键词分析"),
					new SQLiteParameter("@userName",  "admin"),					 
				};
                sqliteDBHelper.ExecuteNonQuery(sqlK, parameter);
                DataTable dt = sqliteDBHelper.ExecuteDataTable("select id from bbCK where userName = 'admin'", null);
                bbId = ConvertHelper.GetInteger(dt.Rows[0]["id"]);
            }
            SQLiteParameter[] wordParameter = 
				{
					new SQLiteParameter("@bbkuid", bbId),
				};
            // Loads every word that belongs to that bbCK id; an empty result skips straight to
            // showing the empty grid.
            DataTable dt1 = sqliteDBHelper.ExecuteDataTable("select * from words where bbkuid = @bbkuid", wordParameter);


            if (dt1 != null && dt1.Rows.Count > 0)
            {

                // The rows are copied into a typed table so that ssrs sorts as an integer. As text
                // "900" would sort above "1200" in descending order; as numbers 1200 comes first.
                DataTable allDataUrl = new DataTable();
                allDataUrl.Columns.Add("id", typeof(int));
                allDataUrl.Columns.Add("word", typeof(string));
                allDataUrl.Columns.Add("ssrs", typeof(int));
                allDataUrl.Columns.Add("bbsl", typeof(string));
                allDataUrl.Columns.Add("pjcj", typeof(string));
                allDataUrl.Columns.Add("zgcj", typeof(string));
                allDataUrl.Columns.Add("zdcj", typeof(string));
                allDataUrl.Columns.Add("dgl", typeof(string));
                allDataUrl.Columns.Add("zhulujzd", typeof(string));
                allDataUrl.Columns.Add("yxlm", typeof(string));
                allDataUrl.Columns.Add("bbkuid", typeof(string));
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    DataRow dr = allDataUrl.NewRow();
                    dr["id"] = ConvertHelper.GetInteger(dt1.Rows[i]["id"]);
                    dr["word"] = dt1.Rows[i]["word"].ToString();
                    dr["ssrs"] = ConvertHelper.GetInteger(dt1.Rows[i]["ssrs"]);
                    dr["bbsl"] = dt1.Rows[i]["bbsl"].ToString();
                    dr["pjcj"] = dt1.Rows[i]["pjcj"].ToString();
                    dr["zgcj"] = dt1.Rows[i]["zgcj"].ToString();
                    dr["zdcj"] = dt1.Rows[i]["zdcj"].ToString();
                    dr["dgl"] = dt1.Rows[i]["dgl"].ToString();
                    dr["yxlm"] = dt1.Rows[i]["yxlm"].ToString();
                    dr["zhulujzd"] = dt1.Rows[i]["zhulujzd"].ToString();
                    dr["bbkuid"] = dt1.Rows[i]["bbkuid"].ToString();
                    allDataUrl.Rows.Add(dr);
                }
                // The filter "1=1" matches every row, so Select only applies the descending ssrs
                // sort.
                DataRow[] drAllData = allDataUrl.Select(" 1=1 ", " ssrs desc ");
                List<List<string>> llstr = new List<List<string>>();
                List<string> lstr = null;
                for (int i = 0; i < drAllData.Length; i++)
                {
                    // The eleven entries per row follow the order that AddToHjck maps onto cells:
                    // word, ssrs, bbsl, pjcj, zgcj, zdcj, dgl, zhulujzd, yxlm, the fixed source
                    // label, then id.
                    lstr = new List<string>();
                    lstr.Add(drAllData[i]["word"].ToString());
                    lstr.Add(drAllData[i]["ssrs"].ToString());
                    lstr.Add(drAllData[i]["bbsl"].ToString());
                    lstr.Add(drAllData[i]["pjcj"].ToString());
                    lstr.Add(drAllData[i]["zgcj"].ToString());
                    lstr.Add(drAllData[i]["zdcj"].ToString());
                    lstr.Add(drAllData[i]["dgl"].ToString());
                    lstr.Add(drAllData[i]["zhulujzd"].ToString());
                    lstr.Add(drAllData[i]["yxlm"].ToString());
                    lstr.Add("普通词库");
                    lstr.Add(drAllData[i]["id"].ToString());
                    llstr.Add(lstr);
                    // A batch is flushed whenever i is a multiple of 100, and also at the last
                    // row. With 250 rows the batches hold 1 row (i=0), 100 rows (1–100), 100 rows
                    // (101–200) and 49 rows (201–249). When the last index is itself a multiple of
                    // 100, the first branch flushes it.
                    if (i % 100 == 0)
                    {
                        Thread.Sleep(80);
                        // Invoke blocks until AddToHjck has copied the strings into cells, so
                        // clearing the shared list afterwards cannot drop rows.
                        this.Invoke(dHjck, llstr, false);
                        llstr.Clear();
                    }
                    else if (i == dt1.Rows.Count - 1)
                    {
                        Thread.Sleep(20);
                        this.Invoke(dHjck, llstr, false);
                        llstr.Clear();
                    }
                }
            }
            // The grid is shown even when the words query returned nothing.
            ControlVisibilityHandler asd = new ControlVisibilityHandler(visibleControl);
            this.Invoke(asd, dgv_HjGjc, true);
        }
        private delegate void ControlVisibilityHandler(Control c, bool b);
        private delegate void AppendRowsHandler(List<List<string>> llstr, bool b);
        /// <summary>
        /// Sets the control's visibility; when it becomes visible, the picture box is sent back so
        /// it no longer covers the grid.
        /// </summary>
        private void visibleControl(Control c, bool b)
        {
            c.Visible = b;
            if (b)
            {
                pictureBox2.SendToBack();
            }
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="llstr"></param>
        private void AddToHjck(List<List<string>> llstr, bool isData)
        {
            // Appends each row by raising RowCount. The serial number is iRow+1, so numbering
            // continues across batches. Entries 0–8 go to cells 2–10, entry 9 to cell 12 and entry
            // 10 to hidden cell 14. Cells 1 and 11 are left empty, and cell 13 is filled only when
            // isData is true, which needs a twelfth entry.
            for (int k = 0; k < llstr.Count; k++)
            {
                dgv_HjGjc.RowCount += 1;
                int iRow = dgv_HjGjc.RowCount - 1;
                dgv_HjGjc.Rows[iRow].Cells[0].Value = iRow + 1;
                dgv_HjGjc.Rows[iRow].Cells[2].Value = llstr[k][0];
                dgv_HjGjc.Rows[iRow].Cells[3].Value = llstr[k][1];
                dgv_HjGjc.Rows[iRow].Cells[4].Value = llstr[k][2];
                dgv_HjGjc.Rows[iRow].Cells[5].Value = llstr[k][3];
                dgv_HjGjc.Rows[iRow].Cells[6].Value = llstr[k][4];
                dgv_HjGjc.Rows[iRow].Cells[7].Value = llstr[k][5];
                dgv_HjGjc.Rows[iRow].Cells[8].Value = llstr[k][6];
                dgv_HjGjc.Rows[iRow].Cells[9].Value = llstr[k][7];
                dgv_HjGjc.Rows[iRow].Cells[10].Value = llstr[k][8];
                dgv_HjGjc.Rows[iRow].Cells[12].Value = llstr[k][9];
                dgv_HjGjc.Rows[iRow].Cells[14].Value = llstr[k][10];
                if (isData)
                    dgv_HjGjc.Rows[iRow].Cells[13].Value = llstr[k][11];
            }
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            // Ticks rows whose cell 6 is null, empty or "未获取", and leaves other rows as they are.
            if (checkBox3.Checked)
            {
                for (int i = 0; i < dgv_HjGjc.Rows.Count; i++)
                {
                    if (dgv_HjGjc.Rows[i].Cells[6].Value == null || dgv_HjGjc.Rows[i].Cells[6].Value.ToString() == "" || dgv_HjGjc.Rows[i].Cells[6].Value.ToString() == "未获取")
                    {
                        dgv_HjGjc.Rows[i].Cells[1].Value = "True";
                    }
                }
            }
            // Unchecking clears the tick on every row, not just on the rows the checked state
            // ticked.
            if (!checkBox3.Checked)
            {
                for (int i = 0; i < dgv_HjGjc.Rows.Count; i++)
                {
                    dgv_HjGjc.Rows[i].Cells[1].Value = "False";
                }
            }
        }
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Ticks or clears all rows, including rows that are not visible.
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
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // Fires on every state change, so each click inverts all ticks. Any value other than
            // exactly "True", including null, becomes "True".
            for (int j = 0; j < dgv_HjGjc.RowCount; j++)
            {
                dgv_HjGjc.Rows[j].Cells[1].Value = (ConvertHelper.GetString(dgv_HjGjc.Rows[j].Cells[1].Value) == "True" ? "False" : "True");
            }
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            // An empty grid stops the save before the caption check.
            if (dgv_HjGjc.RowCount == 0)
            {
                MessageBox.Show("没有可保存的数据", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The caption guard ignores clicks while it reads "保存中...". Disabling the other four
            // buttons keeps rows from being fetched, reloaded, exported or deleted while the save
            // loop reads them.
            if (radButton1.Text == "保存到本地词库")
            {
                radButton1.Text = "保存中...";
                radButton2.Enabled = false;
                radButton4.Enabled = false;
                radButton5.Enabled = false;
                radButton3.Enabled = false;
                Thread thread = new Thread(new ThreadStart(handleInsertData1));
                thread.IsBackground = true;
                thread.Start();
            }
        }
        /// <summary>
        /// Puts the caption and buttons back after a save; it is invoked onto the UI thread at the
        /// end of handleInsertData1.
        /// </summary>
        private void insertSaveOnly()
        {
            radButton1.Text = "保存到本地词库";
            radButton2.Enabled = true;
            radButton4.Enabled = true;
            radButton5.Enabled = true;
            radButton3.Enabled = true;
        }
        private delegate void ResetButtonsHandler();
        /// <summary>
        /// 插入到本地词库
        /// </summary>
        private void handleInsertData1()
        {
            try
            {
                int iResult = 0;
                // Every row is written back, ticked or not, matched by the id in hidden cell 14.
                // Cells 4–9 go to the same words columns the loader read them from, so a load
                // followed by a save keeps each value in its column.
                for (int k = 0; k < dgv_HjGjc.Rows.Count; k++)
                {
                    int iDataId = ConvertHelper.GetInteger(dgv_HjGjc.Rows[k].Cells[14].Value);//id
                    string phaveTime = ConvertHelper.GetString(dgv_HjGjc.Rows[k].Cells[4].Value);//宝贝数量
                    string averageTime = ConvertHelper.GetString(dgv_HjGjc.Rows[k].Cells[5].Value);//平均成交
                    string highTime = ConvertHelper.GetString(dgv_HjGjc.Rows[k].Cells[6].Value);//最高成交
                    string lowTime = ConvertHelper.GetString(dgv_HjGjc.Rows[k].Cells[7].Value);//最低成交
                    string drag = ConvertHelper.GetString(dgv_HjGjc.Rows[k].Cells[8].Value);//低估率
                    string compete = ConvertHelper.GetString(dgv_HjGjc.Rows[k].Cells[9].Value);//竞争度
                    string sqlAll = "UPDATE words SET bbsl = @bbsl,pjcj = @pjcj,zgcj = @zgcj,zdcj = @zdcj,dgl = @dgl,zhulujzd = @zhulujzd WHERE id = @id ";
                    SQLiteParameter[] parameter = 
						{			             	
							new SQLiteParameter("@bbsl", phaveTime),
							new SQLiteParameter("@pjcj", averageTime),
							new SQLiteParameter("@zgcj", highTime),
							new SQLiteParameter("@zdcj", lowTime),
							new SQLiteParameter("@dgl", drag),
							new SQLiteParameter("@zhulujzd", compete),
							new SQLiteParameter("@id", iDataId),
						};
                    iResult += sqliteDBHelper.ExecuteNonQuery(sqlAll, parameter);
                }
                // iResult sums the affected-row counts. The message appears only if at least one
                // row was updated; an exception ends the loop and its message is shown.
                if (iResult > 0)
                {
                    MessageBox.Show("保存成功！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示");
            }
            // On the save worker InvokeRequired is true, so the buttons are reset there whether
            // the save succeeded or threw.
            if (this.InvokeRequired)
                this.Invoke(new ResetButtonsHandler(insertSaveOnly));
        }
        private void radButton3_Click(object sender, EventArgs e)
        {
            // Only the one caption this button has leads to the deletion path.
            if (radButton3.Text == "删除选中行")
            {
                if (dgv_HjGjc.RowCount == 0)
                    return;
                if (CheckSelectRows(dgv_HjGjc, 1, "请选择要删除的行！") == 0)
                    return;
                DeleteHjgjc();
            }
        }
        /// <summary>
        /// 黄金词库删除行
        /// </summary>
        public void DeleteHjgjc()
        {
            try
            {
                // Unlike CheckSelectRows, this check ignores case and visibility, so any row whose
                // tick reads "true" in any case is deleted by its id.
                for (int k = 0; k < dgv_HjGjc.Rows.Count; k++)
                {
                    string ss = ConvertHelper.GetString(dgv_HjGjc.Rows[k].Cells[1].Value);
                    if (ss != "" && ss.ToLower() == "true")
                    {
                        int iDataId = ConvertHelper.GetInteger(dgv_HjGjc.Rows[k].Cells[14].Value);//id
                        string sql = "DELETE FROM words WHERE id = @id";
                        SQLiteParameter[] parameter = 
							{
								new SQLiteParameter("@id", iDataId),
							};
                        sqliteDBHelper.ExecuteNonQuery(sql, parameter);
                    }
                }
            }
            catch { }
            // Reloads after the loop even when an exception cut it short, so the grid shows what
            // is left in the database and numbering restarts from 1.
            GetBdHjgjc();
        }

        private bool IsTxt(string url)
        {
            // Takes the text from the last dot onward and looks for "txt": "words.txt" gives
            // ".txt" and returns true, while "words.csv" returns false.
            int index = url.LastIndexOf('.');
            return url.Substring(index).IndexOf("txt") > -1;
        }

        /// <summary>
        /// 导出CSV数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radButton5_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckSelectRows(dgv_HjGjc, 1, "请选择要导出的行！") == 0)
                    return;
                // In the format dialog, OK selects the CSV filter, Cancel aborts, and any other
                // result selects the TXT filter.
                checkGS excelOrText = new checkGS();
                DialogResult dr1 = excelOrText.ShowDialog();
                if (dr1 == DialogResult.Cancel)
                    return;
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                if (dr1 == DialogResult.OK)
                {
                    saveFileDialog1.Filter = "(*.csv)|*.csv";
                }
                else
                {
                    saveFileDialog1.Filter = "(*.txt)|*.txt";
                }
                saveFileDialog1.Title = "导出文件保存路径";

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string filePath = saveFileDialog1.FileName;

                    // The output format is decided by the extension of the chosen path, not by the
                    // dialog result.
                    if (IsTxt(filePath))
                    {
                        // Passing false overwrites any existing file, so the seek to the end
                        // leaves the position at 0. Each ticked row writes only its keyword, one
                        // per line, in the system default ANSI encoding.
                        System.IO.StreamWriter strWriter = new System.IO.StreamWriter(filePath, false, System.Text.Encoding.Default);
                        strWriter.BaseStream.Seek(0, System.IO.SeekOrigin.End);
                        for (int i = 0; i < dgv_HjGjc.Rows.Count; i++)
                        {
                            if (ConvertHelper.GetString(dgv_HjGjc.Rows[i].Cells[1].Value) == "True")
                            {
                                strWriter.WriteLine(ConvertHelper.GetString(dgv_HjGjc.Rows[i].Cells[2].Value));
                            }
                        }
                        strWriter.Flush();
                        strWriter.Close();
                        MessageBox.Show("数据已经成功导出!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // FileMode.Create replaces any existing file. The whole CSV text is built
                        // in memory and written in one call.
                        System.IO.FileStream fStream = System.IO.File.Open(filePath, System.IO.FileMode.Create);
                        System.IO.StreamWriter sw = new System.IO.StreamWriter(fStream, System.Text.Encoding.Default);
                        string d = "序列,关键词,搜索人数,宝贝数量,平均成交,最高成交,最低成交,低估率,竞争度,词库来源\r\n";
                        int no = 0;
                        for (int i = 0; i < dgv_HjGjc.Rows.Count; i++)
                        {
                            if (ConvertHelper.GetString(dgv_HjGjc.Rows[i].Cells[1].Value) == "True")
                            {
                                // Ticked rows with no keyword are skipped without taking a serial
                                // number, so `no` counts only the rows exported.
                                if (dgv_HjGjc.Rows[i].Cells[2].Value == null)
                                    continue;
                                no++;
                                // Each value goes through UserSession.KillTb before it is joined.
                                // Every data row ends with a trailing comma and "\n", while the
                                // header line ends with "\r\n".
                                d += "" + UserSession.KillTb(no) + ",";
                                d += "" + UserSession.KillTb(dgv_HjGjc.Rows[i].Cells[2].Value) + ",";
                                d += "" + UserSession.KillTb(dgv_HjGjc.Rows[i].Cells[3].Value) + ",";
                                d += "" + UserSession.KillTb(dgv_HjGjc.Rows[i].Cells[4].Value) + ",";
                                d += "" + UserSession.KillTb(dgv_HjGjc.Rows[i].Cells[5].Value) + ",";
                                d += "" + UserSession.KillTb(dgv_HjGjc.Rows[i].Cells[6].Value) + ",";
                                d += "" + UserSession.KillTb(dgv_HjGjc.Rows[i].Cells[7].Value) + ",";
                                d += "" + UserSession.KillTb(dgv_HjGjc.Rows[i].Cells[8].Value) + ",";
                                d += "" + UserSession.KillTb(dgv_HjGjc.Rows[i].Cells[9].Value) + ",";
                                d += "" + UserSession.KillTb(dgv_HjGjc.Rows[i].Cells[12].Value) + ",";
                                d += "\n";
                            }
                        }
                        sw.Write(d);
                        sw.Close();//不能少
                        sw.Dispose();
                        fStream.Close();
                        fStream.Dispose();
                        MessageBox.Show("数据已经成功导出!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure in selection, dialogs or writing is reported with the exception's
                // stack trace.
                MessageBox.Show(ex.StackTrace, "错误提示");
            }
        }


        /// <summary>
        /// 自定义的排序类
        /// </summary>
        private class MixedComparer : IComparer
        {
            /// <summary>
            /// Values that are equal by Equals return 0. Otherwise each trimmed value is parsed as
            /// a double, and text that does not parse is replaced by its byte length in the system
            /// default encoding. For example, "12" against "abc" compares 12 with 3 and returns 1,
            /// and "5" against "10" returns -1. A null argument throws inside the try and gives 0.
            /// </summary>
            public int Compare(object x, object y)
            {
                try
                {
                    if (x.Equals(y)) return 0;
                    double x1 = 0;
                    double y1 = 0;
                    if (!double.TryParse(x.ToString().Trim(), out x1))
                    {
                        x1 = System.Text.Encoding.Default.GetBytes(x.ToString().Trim()).Length;
                    }
                    if (!double.TryParse(y.ToString().Trim(), out y1))
                    {
                        y1 = System.Text.Encoding.Default.GetBytes(y.ToString().Trim()).Length;
                    }
                    if (x1 - y1 > 0)
                        return 1;
                    else if (x1 - y1 == 0)
                        return 0;
                    return -1;
                }
                catch
                {
                    return 0;
                }
            }
        }
    }
}
