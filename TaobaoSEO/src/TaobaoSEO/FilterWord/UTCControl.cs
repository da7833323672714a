/*
 * Runs a keyword query on a background thread and shows each returned statistics table in its own
 * tab, dropping the oldest tab once ten exist. Each tab's grid has an unbound check column,
 * "tcQx", that drives the follow-up actions: select all, invert, delete rows, export to TXT or
 * CSV, import into a SQLite word library, or pass rows to a UTyhGetWords panel. Worker threads
 * hand results back to the UI thread through Invoke and the private delegates. The query and
 * import buttons use their own caption as a busy flag. Handlers find a tab's grid as the first
 * control in that tab's content panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using YingLuo.Common;
using System.IO;
using System.Threading;
using System.Data.SQLite;

namespace TaobaoSEO.FilterWord
{
    public partial class UTCControl : UserControl
    {
        /// <summary>
        /// Controls created in InitializeComponent. The constructor configures F4_sgData the same
        /// way as each grid made per query, comboBox1 holds the word libraries, and radComboBox1
        /// holds the query mode.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private Telerik.WinControls.UI.RadTextBox radTextBox1;
        private Telerik.WinControls.UI.RadComboBox radComboBox1;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem1;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem2;
        private Telerik.WinControls.UI.RadButton radButton1;
        private Telerik.WinControls.UI.RadButton radButton2;
        private Telerik.WinControls.UI.RadButton radButton3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private Telerik.WinControls.UI.RadGridView F4_sgData;
        private Telerik.WinControls.UI.RadComboBox comboBox1;
        private Telerik.WinControls.UI.RadButton radButton4;
        private Telerik.WinControls.UI.RadTabStrip radTabStrip1;
        private Telerik.WinControls.UI.TabItem tabItem1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private Telerik.WinControls.UI.RadSplitButton radSplitButton1;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem1;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem3;

        /// <summary>
        /// Shared by every database call in this control. The connection string points at a file in
        /// the DB folder under the startup path. FailIfMissing=false lets the SQLite provider
        /// create that file if it is absent instead of failing, and Pooling=true reuses connections
        /// across calls.
        /// </summary>
        userLib.SQLiteDBHelper db = new userLib.SQLiteDBHelper("" + Application.StartupPath + "\\DB\\pagedata130722.db;Pooling=true;FailIfMissing=false");

        /// <summary>
        /// Container for designer components; it is disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Signatures used with Control.Invoke so that worker threads can reset the query button,
        /// bind a result table, remove one grid row, or reset the import button on the UI thread.
        /// </summary>
        private delegate void ResetQueryCallback();
        private delegate void BindDataCallback(DataTable dt);
        private delegate void RemoveRowCallback(Telerik.WinControls.UI.RadGridView dgv, int i);
        private delegate void ResetImportButtonCallback();

        /// <summary>
        /// Order matters: the mode combo must hold an index before any query reads it, and
        /// getWordList fills the library combo so that imports have a target.
        /// </summary>
        public UTCControl()
        {
            InitializeComponent();
            radComboBox1.SelectedIndex = 0;
            gridViewParamSetting(F4_sgData);
            getWordList();
        }

        /// <summary>
        /// Standard dispose pattern: managed components are released only on an explicit dispose,
        /// and the base control then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //使dgv显示更美观
        private void gridViewParamSetting(Telerik.WinControls.UI.RadGridView myDgv)
        {
            try
            {
                myDgv.MasterGridViewTemplate.ShowRowHeaderColumn = false;//是否显示前面黑箭头
                myDgv.MasterGridViewTemplate.AllowAddNewRow = false;//允许添加新行.
                myDgv.MasterGridViewTemplate.AllowCellContextMenu = false;//禁用右键菜单
                myDgv.MasterGridViewTemplate.AllowColumnHeaderContextMenu = false;
                myDgv.MasterGridViewTemplate.AllowColumnResize = true;//允许调整列宽
                myDgv.MasterGridViewTemplate.AllowRowResize = true;//允许调整行高
                myDgv.ShowGroupPanel = false; //隐藏分组面板
                myDgv.MasterGridViewTemplate.AllowColumnReorder = false;//允许交换列
                myDgv.MasterGridViewTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;//自动填满控件
            }
            catch
            {

            }
        }

        #region 查询

        /// <summary>
        /// The caption "查 询" marks the button as idle. While a query runs, the caption is "查询中.."
        /// and further clicks return at once until UpForm restores it.
        /// </summary>
        private void radButton1_Click(object sender, EventArgs e)
        {
            #region 参数和点击处理
            if (radButton1.Text != "查 询")
            {
                return;
            }
            if (radTextBox1.Text.Trim() == "")
            {
                MessageBox.Show("请输入关键词", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            //去掉重复的
            for (int i = 0; i < this.radTabStrip1.Items.Count; i++)
            {
                if (this.radTabStrip1.Items[i].Text == radTextBox1.Text.Trim() + "-" + radComboBox1.Text)
                {
                    MessageBox.Show("此关键词在第 " + (i + 1) + " 项已经提取过", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            //去掉第1项

            if (this.radTabStrip1.Items.Count == 10)
            {
                this.radTabStrip1.Items.RemoveAt(0);
            }
            // With a single tab whose grid has no rows, that tab is reused by renaming it, so the
            // result binds into it without a new tab being created.
            if (this.radTabStrip1.Items.Count == 1)
            {
                Telerik.WinControls.UI.RadGridView rdGrid = (Telerik.WinControls.UI.RadGridView)((Telerik.WinControls.UI.TabItem)this.radTabStrip1.Items[0]).ContentPanel.Controls[0];
                if (rdGrid.RowCount == 0)
                {
                    this.radTabStrip1.Items[0].Text = radTextBox1.Text.Trim() + "-" + radComboBox1.Text;
                }
                else
                {
                    // Tabs stay disabled until UpForm runs. This keeps the user from switching
                    // away, because SetContentToFrom binds the result into whichever tab is
                    // selected when the worker finishes.
                    for (int i = 0; i < this.radTabStrip1.Items.Count; i++)
                    {
                        this.radTabStrip1.Items[i].Enabled = false;
                    }
                    //创建新的页项
                    //创建需要添加到新项中的DataGridView控件
                    Telerik.WinControls.UI.RadGridView dgvWLe = Create_Grid();
                    gridViewParamSetting(dgvWLe);
                    dgvWLe.EnableSorting = true;//自动排序
                    // New grids get the same cell font handler as the initial grid.
                    dgvWLe.CellFormatting += this.F4_sgData_CellFormatting;//改变字体颜色
                    //创建新的项
                    Telerik.WinControls.UI.TabItem tpage = new Telerik.WinControls.UI.TabItem(radTextBox1.Text.Trim() + "-" + radComboBox1.Text);
                    tpage.ForeColor = Color.Red;
                    tpage.ContentPanel.Controls.Add(dgvWLe);
                    dgvWLe.MasterGridViewTemplate.SortExpressions.Clear();//清除排序
                    dgvWLe.Dock = DockStyle.Fill;
                    this.radTabStrip1.Items.Add(tpage);
                    // Selecting the new tab is what routes the coming result into it, through
                    // SelectedTab in SetContentToFrom.
                    this.radTabStrip1.SelectedTab = tpage;
                }
            }
            else
            {
                for (int i = 0; i < this.radTabStrip1.Items.Count; i++)
                {
                    this.radTabStrip1.Items[i].Enabled = false;
                }
                //创建新的页项
                //创建需要添加到新项中的DataGridView控件
                Telerik.WinControls.UI.RadGridView dgvWLe = Create_Grid();
                gridViewParamSetting(dgvWLe);
                dgvWLe.EnableSorting = true;//自动排序
                dgvWLe.CellFormatting += this.F4_sgData_CellFormatting;//改变字体颜色
                //创建新的项
                Telerik.WinControls.UI.TabItem tpage = new Telerik.WinControls.UI.TabItem(radTextBox1.Text.Trim() + "-" + radComboBox1.Text);
                tpage.ForeColor = Color.Red;
                tpage.ContentPanel.Controls.Add(dgvWLe);
                dgvWLe.MasterGridViewTemplate.SortExpressions.Clear();//清除排序
                dgvWLe.Dock = DockStyle.Fill;
                this.radTabStrip1.Items.Add(tpage);
                this.radTabStrip1.SelectedTab = tpage;
            }

            if (radButton1.Text != "查 询")
            {
                return;
            }
            // The mode becomes the period passed to getTCData.getData. Index 1 sends "7"; any
            // other index sends "1".
            string type = "1";
            if (radComboBox1.SelectedIndex == 1)
            {
                type = "7";
            }
            radButton1.Text = "查询中..";
            // The thread is a background thread, so an open query does not keep the process alive
            // on exit. The mode string reaches ExecuteScraping as its object argument.
            Thread th = new Thread(ExecuteScraping);
            th.IsBackground = true;
            th.Start(type);
            #endregion
        }

        //创建新页面表格
        private Telerik.WinControls.UI.RadGridView Create_Grid()
        {
            Telerik.WinControls.UI.RadGridView dgvWL = new Telerik.WinControls.UI.RadGridView();
            Telerik.WinControls.UI.GridViewTextBoxColumn tcXh = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn tcQx = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn tcXgc = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn tcSsrs = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn tcSscs = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn tcZb = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn tcDjcs = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn tcScdjzb = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn tcDjl = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn tcDqbbs = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn tcZhl = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn tcZtc = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            //
            // tcXh
            // 
            tcXh.FieldName = "Goods_ID";
            tcXh.HeaderText = "序号";
            tcXh.ReadOnly = true;
            tcXh.UniqueName = "tcXh";
            tcXh.Width = 40;
            //
            // tcQx
            //
            tcQx.DataType = typeof(Boolean);
            tcQx.HeaderText = "操作";
            tcQx.UniqueName = "tcQx";
            // 
            // tcXgc
            // 
            tcXgc.FieldName = "Goods_GJC";
            tcXgc.HeaderText = "关键词";
            tcXgc.UniqueName = "tcXgc";
            tcXgc.Width = 120;
            // 
            // tcSsrs
            // 
            tcSsrs.FieldName = "Goods_SSPeoples";
            tcSsrs.HeaderText = "搜索人数";
            tcSsrs.ReadOnly = true;
            tcSsrs.UniqueName = "tcSsrs";
            tcSsrs.Width = 70;
            // 
            // tcSscs
            // 
            tcSscs.FieldName = "Goods_SsTimes";
            tcSscs.HeaderText = "搜索次数";
            tcSscs.ReadOnly = true;
            tcSscs.UniqueName = "tcSscs";
            tcSscs.Width = 70;
            // 
            // tcZb
            // 
            tcZb.FieldName = "Goods_ZB";
            // The format only changes the display: a value of 12.5 shows as "12.5%". Exports and
            // imports read the raw Value without the sign.
            tcZb.FormatString = "{0}%";
            tcZb.HeaderText = "占比";
            tcZb.ReadOnly = true;
            tcZb.UniqueName = "tcZb";
            // 
            // tcDjcs
            // 
            tcDjcs.FieldName = "Goods_DjTimes";
            tcDjcs.HeaderText = "点击次数";
            tcDjcs.ReadOnly = true;
            tcDjcs.UniqueName = "tcDjcs";
            tcDjcs.Width = 70;
            // 
            // tcScdjzb
            // 
            tcScdjzb.FieldName = "Goods_SCDJTimes";
            tcScdjzb.FormatString = "{0}%";
            tcScdjzb.HeaderText = "商城点击比";
            tcScdjzb.ReadOnly = true;
            tcScdjzb.UniqueName = "tcScdjzb";
            tcScdjzb.Width = 75;
            // 
            // tcDjl
            // 
            tcDjl.FieldName = "Goods_DJL";
            tcDjl.FormatString = "{0}%";
            tcDjl.HeaderText = "点击率";
            tcDjl.ReadOnly = true;
            tcDjl.UniqueName = "tcDjl";
            tcDjl.Width = 60;
            // 
            // tcDqbbs
            // 
            tcDqbbs.FieldName = "Goods_BBCounts";
            tcDqbbs.HeaderText = "宝贝数";
            tcDqbbs.ReadOnly = true;
            tcDqbbs.UniqueName = "tcDqbbs";
            tcDqbbs.Width = 75;
            // 
            // tcZhl
            // 
            tcZhl.FieldName = "Goods_ZHL";
            tcZhl.FormatString = "{0}%";
            tcZhl.HeaderText = "转化率";
            tcZhl.ReadOnly = true;
            tcZhl.UniqueName = "tcZhl";
            tcZhl.Width = 60;
            // 
            // tcZtc
            // 
            tcZtc.FieldName = "Goods_ZTC";
            tcZtc.HeaderText = "直通车";
            tcZtc.ReadOnly = true;
            tcZtc.UniqueName = "tcZtc";
            // 
            // dgvWL
            // 
            dgvWL.Columns.Add(tcXh);
            dgvWL.Columns.Add(tcQx);
            dgvWL.Columns.Add(tcXgc);
            dgvWL.Columns.Add(tcSsrs);
            dgvWL.Columns.Add(tcSscs);
            dgvWL.Columns.Add(tcZb);
            dgvWL.Columns.Add(tcDjcs);
            dgvWL.Columns.Add(tcScdjzb);
            dgvWL.Columns.Add(tcDjl);
            dgvWL.Columns.Add(tcDqbbs);
            dgvWL.Columns.Add(tcZhl);
            dgvWL.Columns.Add(tcZtc);
            return dgvWL;
        }

        /// <summary>
        /// Runs on the worker thread. The fetch uses the typed keyword, the session cookie string,
        /// the lowercased online-shop flag and the mode string ("1" or "7"). Any exception is
        /// swallowed, so on failure the grid keeps whatever it had.
        /// </summary>
        void ExecuteScraping(object type)
        {
            try
            {
                DataTable dt = TaobaoSEO.business.getTCData.getData(radTextBox1.Text.Trim(), UserSession.Cookiestr, UserSession.IsOnlineShop.ToString().ToLower(), type.ToString());
                Invoke(new BindDataCallback(SetContentToFrom), new object[] { dt });
            }
            catch { }
            // This line is outside the try block, so tabs are re-enabled and the caption restored
            // whether the fetch succeeded or failed. Without it, the query button would stay
            // locked on "查询中..".
            this.Invoke(new ResetQueryCallback(UpForm));
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. It undoes the disabling done in radButton1_Click
        /// and restores the idle caption that the click handler checks.
        /// </summary>
        void UpForm()
        {
            for (int i = 0; i < this.radTabStrip1.Items.Count; i++)
            {
                this.radTabStrip1.Items[i].Enabled = true;
            }
            radButton1.Text = "查 询";
        }

        /// <summary>
        /// Runs on the UI thread. The guard covers the case where every tab was closed through the
        /// context menu while the query ran. Assigning DataSource replaces the grid's rows, and the
        /// check column starts empty.
        /// </summary>
        void SetContentToFrom(DataTable dataTable)
        {
            if (this.radTabStrip1.Items.Count == 0)
            {
                return;
            }
            Telerik.WinControls.UI.RadGridView dgv = (Telerik.WinControls.UI.RadGridView)((Telerik.WinControls.UI.TabItem)this.radTabStrip1.SelectedTab).ContentPanel.Controls[0];
            dgv.DataSource = dataTable;
        }

        #region 辅助方法
        /// <summary>
        /// Counts rows whose cell in column str reads "True" and that are visible. If none match,
        /// it shows str2 and returns 0; otherwise it returns 1. Callers use it only as a yes/no
        /// gate before acting on checked rows.
        /// </summary>
        private int Tiaojian(Telerik.WinControls.UI.RadGridView dgv, string str, string str2)
        {
            int index = 0;
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (ConvertHelper.GetString(dgv.Rows[i].Cells[str].Value) == "True" && dgv.Rows[i].IsVisible)
                {
                    index++;
                }
            }
            if (index == 0)
            {
                MessageBox.Show(str2, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return 0;
            }
            return 1;
        }

        #region 选中方式保存
        /// <summary>
        /// Returns true when the text from the last dot onward contains "txt". For "out.txt" the
        /// tail is ".txt" and the result is true; for "out.csv" it is false. The export methods use
        /// this to pick the TXT or CSV writer from the chosen file name.
        /// </summary>
        private bool FolderExists(string path)
        {
            int num = path.LastIndexOf('.');
            return (path.Substring(num).IndexOf("txt") > -1);
        }
        #endregion

        #endregion

        #region （文件）方式保存
        /// <summary>
        /// Export flow: require a tab, a non-empty grid and at least one visible checked row, then
        /// ask checkGS for the format. OK selects CSV, Cancel aborts, and any other result selects
        /// TXT. The chosen filter sets the extension, and the extension then decides how the file
        /// is written.
        /// </summary>
        private void radMenuItem1_Click(object sender, EventArgs e)
        {//另存为TXT CSV
            if (this.radTabStrip1.Items.Count == 0)
            {
                MessageBox.Show("请先提取数据", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Telerik.WinControls.UI.RadGridView dgv = (Telerik.WinControls.UI.RadGridView)((Telerik.WinControls.UI.TabItem)this.radTabStrip1.SelectedTab).ContentPanel.Controls[0];
            if (dgv.Rows.Count == 0)
            {
                MessageBox.Show("筛选结果为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (Tiaojian(dgv, "tcQx", "请选择要导出的行！") == 0)
            {
                return;
            }

            try
            {
                checkGS ch = new checkGS();
                DialogResult res = ch.ShowDialog();
                if (res == DialogResult.Cancel)
                {
                    return;
                }
                SaveFileDialog sfd = new SaveFileDialog();
                if (res == DialogResult.OK)
                {
                    sfd.Filter = "(*.csv)|*.csv";
                }
                else
                {
                    sfd.Filter = "(*.txt)|*.txt";
                }
                sfd.Title = "导出文件保存路径";
                if (sfd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                string fileName = sfd.FileName;
                if (FolderExists(fileName)) //txt写入方式
                {
                    // append=false overwrites the file, so seeking to the end starts at position
                    // 0. Encoding.Default writes in the system's ANSI code page.
                    StreamWriter txtWriter = new StreamWriter(fileName, false, System.Text.Encoding.Default);
                    txtWriter.BaseStream.Seek(0, SeekOrigin.End);
                    // TXT output is just the keyword of each checked row, one per line. This loop
                    // tests only the check flag, not row visibility.
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        if (ConvertHelper.GetString(dgv.Rows[i].Cells["tcQx"].Value) == "True")
                        {
                            txtWriter.WriteLine(ConvertHelper.GetString(dgv.Rows[i].Cells["tcXgc"].Value));
                        }
                    }

                    txtWriter.Flush();
                    txtWriter.Close();
                    MessageBox.Show("数据已经成功导出!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else //CSV
                {
                    // FileMode.Create truncates an existing file. The whole CSV is built in one
                    // string and written at once.
                    FileStream fileStream = File.Open(fileName, FileMode.Create);
                    StreamWriter csvWriter = new StreamWriter(fileStream, System.Text.Encoding.Default);
                    string csv = "序列,关键词,搜索人数,搜索次数,占比,点击次数,商城点击比,点击率,当前宝贝数,转化率,直通车\r\n";
                    // Serial numbers count only the exported rows. If rows 0, 3 and 4 are checked,
                    // they are written as 1, 2 and 3.
                    int xuhao = 0;
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        // Cells[2] is the keyword column, so checked rows with a null keyword are
                        // skipped and do not advance the serial number.
                        if (ConvertHelper.GetString(dgv.Rows[i].Cells["tcQx"].Value) == "True" && dgv.Rows[i].Cells[2].Value != null)
                        {
                            xuhao += 1;
                            csv = csv + UserSession.KillTb(xuhao) + ",";
                            csv = csv + UserSession.KillTb(dgv.Rows[i].Cells["tcXgc"].Value) + ",";
                            csv = csv + UserSession.KillTb(dgv.Rows[i].Cells["tcSsrs"].Value) + ",";
                            csv = csv + UserSession.KillTb(dgv.Rows[i].Cells["tcSscs"].Value) + ",";
                            csv = csv + UserSession.KillTb(dgv.Rows[i].Cells["tcZb"].Value) + ",";
                            csv = csv + UserSession.KillTb(dgv.Rows[i].Cells["tcDjcs"].Value) + ",";
                            csv = csv + UserSession.KillTb(dgv.Rows[i].Cells["tcScdjzb"].Value) + ",";
                            csv = csv + UserSession.KillTb(dgv.Rows[i].Cells["tcDjl"].Value) + ",";
                            csv = csv + UserSession.KillTb(dgv.Rows[i].Cells["tcDqbbs"].Value) + ",";
                            csv = csv + UserSession.KillTb(dgv.Rows[i].Cells["tcZhl"].Value) + ",";
                            csv = csv + UserSession.KillTb(dgv.Rows[i].Cells["tcZtc"].Value) + ",";
                            csv += "\n";
                        }
                    }
                    csvWriter.Write(csv);
                    csvWriter.Close();
                    csvWriter.Dispose();
                    fileStream.Close();
                    fileStream.Dispose();

                    MessageBox.Show("数据已经成功导出!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the dialogs or file writing is reported with the exception's
                // stack trace rather than its message.
                MessageBox.Show(ex.StackTrace, "错误提示");
            }

        }

        /// <summary>
        /// Runs the same export sequence as radMenuItem1_Click: the same guards, format dialog,
        /// file-name test and TXT or CSV writers. A change to one export path must be mirrored in
        /// the other.
        /// </summary>
        private void radButton2_Click(object sender, EventArgs e)
        {//另存为TXT CSV
            if (this.radTabStrip1.Items.Count == 0)
            {
                MessageBox.Show("请先提取数据", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Telerik.WinControls.UI.RadGridView dgv = (Telerik.WinControls.UI.RadGridView)((Telerik.WinControls.UI.TabItem)this.radTabStrip1.SelectedTab).ContentPanel.Controls[0];
            if (dgv.Rows.Count == 0)
            {
                MessageBox.Show("筛选结果为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (Tiaojian(dgv, "tcQx", "请选择要导出的行！") == 0)
            {
                return;
            }

            try
            {
                checkGS ch = new checkGS();
                DialogResult res = ch.ShowDialog();
                if (res == DialogResult.Cancel)
                {
                    return;
                }
                SaveFileDialog sfd = new SaveFileDialog();
                if (res == DialogResult.OK)
                {
                    sfd.Filter = "(*.csv)|*.csv";
                }
                else
                {
                    sfd.Filter = "(*.txt)|*.txt";
                }
                sfd.Title = "导出文件保存路径";
                if (sfd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                string fileName = sfd.FileName;
                if (FolderExists(fileName)) //txt写入方式
                {
                    StreamWriter txtWriter = new StreamWriter(fileName, false, System.Text.Encoding.Default);
                    txtWriter.BaseStream.Seek(0, SeekOrigin.End);
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        if (ConvertHelper.GetString(dgv.Rows[i].Cells["tcQx"].Value) == "True")
                        {
                            txtWriter.WriteLine(ConvertHelper.GetString(dgv.Rows[i].Cells["tcXgc"].Value));
                        }
                    }

                    txtWriter.Flush();
                    txtWriter.Close();
                    MessageBox.Show("数据已经成功导出!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else //CSV
                {
                    FileStream fileStream = File.Open(fileName, FileMode.Create);
                    StreamWriter csvWriter = new StreamWriter(fileStream, System.Text.Encoding.Default);
                    string csv = "序列,关键词,搜索人数,搜索次数,占比,点击次数,商城点击比,点击率,当前宝贝数,转化率,直通车\r\n";
                    int xuhao = 0;
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        if (ConvertHelper.GetString(dgv.Rows[i].Cells["tcQx"].Value) == "True" && dgv.Rows[i].Cells[2].Value != null)
                        {
                            xuhao += 1;
                            csv = csv + UserSession.KillTb(xuhao) + ",";
                            csv = csv + UserSession.KillTb(dgv.Rows[i].Cells["tcXgc"].Value) + ",";
                            csv = csv + UserSession.KillTb(dgv.Rows[i].Cells["tcSsrs"].Value) + ",";
                            csv = csv + UserSession.KillTb(dgv.Rows[i].Cells["tcSscs"].Value) + ",";
                            csv = csv + UserSession.KillTb(dgv.Rows[i].Cells["tcZb"].Value) + ",";
                            csv = csv + UserSession.KillTb(dgv.Rows[i].Cells["tcDjcs"].Value) + ",";
                            csv = csv + UserSession.KillTb(dgv.Rows[i].Cells["tcScdjzb"].Value) + ",";
                            csv = csv + UserSession.KillTb(dgv.Rows[i].Cells["tcDjl"].Value) + ",";
                            csv = csv + UserSession.KillTb(dgv.Rows[i].Cells["tcDqbbs"].Value) + ",";
                            csv = csv + UserSession.KillTb(dgv.Rows[i].Cells["tcZhl"].Value) + ",";
                            csv = csv + UserSession.KillTb(dgv.Rows[i].Cells["tcZtc"].Value) + ",";
                            csv += "\n";
                        }
                    }
                    csvWriter.Write(csv);
                    csvWriter.Close();
                    csvWriter.Dispose();
                    fileStream.Close();
                    fileStream.Dispose();

                    MessageBox.Show("数据已经成功导出!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace, "错误提示");
            }
        }
        #endregion
        #endregion

        

        #region 右侧
        //全选
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radTabStrip1.Items.Count == 0)
            {
                return;
            }
            Telerik.WinControls.UI.RadGridView dgv = (Telerik.WinControls.UI.RadGridView)((Telerik.WinControls.UI.TabItem)this.radTabStrip1.SelectedTab).ContentPanel.Controls[0];
            if (checkBox1.Checked)
            {
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    dgv.Rows[i].Cells["tcQx"].Value = "True";
                }
            }
            if (!checkBox1.Checked)
            {
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    dgv.Rows[i].Cells["tcQx"].Value = "False";
                }
            }
        }
        //反选
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radTabStrip1.Items.Count == 0)
            {
                return;
            }
            Telerik.WinControls.UI.RadGridView dgv = (Telerik.WinControls.UI.RadGridView)((Telerik.WinControls.UI.TabItem)this.radTabStrip1.SelectedTab).ContentPanel.Controls[0];
            for (int i = 0; i < dgv.RowCount; i++)
            {
                dgv.Rows[i].Cells["tcQx"].Value = (Convert.ToString(dgv.Rows[i].Cells["tcQx"].Value) == "True" ? "False" : "True");
            }
        }
        //
        private void radButton3_Click(object sender, EventArgs e)
        {//删除选中数据
            if (this.radTabStrip1.Items.Count == 0)
            {
                MessageBox.Show("没有需要删除的数据", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Telerik.WinControls.UI.RadGridView dgv = (Telerik.WinControls.UI.RadGridView)((Telerik.WinControls.UI.TabItem)this.radTabStrip1.SelectedTab).ContentPanel.Controls[0];
            if (dgv.Rows.Count == 0)
            {
                MessageBox.Show("没有需要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (Tiaojian(dgv, "tcQx", "请选择要删除的行！") == 0)
            {
                return;
            }
            Thread th = new Thread(YShanChu);
            th.IsBackground = true;
            th.Start(dgv);
        }
        //
        private void YShanChu(object grid)
        {
            Telerik.WinControls.UI.RadGridView dgv = (Telerik.WinControls.UI.RadGridView)grid;
            RemoveRowCallback b = new RemoveRowCallback(RemoveRow);
            for (int i = 0; i < dgv.RowCount; i++)
            {
                if (Convert.ToString(dgv.Rows[i].Cells["tcQx"].Value).ToLower() == "true")
                {
                    // The 10 ms pause between removals spaces out the Invoke calls to the UI
                    // thread.
                    System.Threading.Thread.Sleep(10);
                    this.Invoke(b, dgv, i);
                    i--;
                }
            }
        }

        void RemoveRow(Telerik.WinControls.UI.RadGridView dgv, int i)
        {
            dgv.Rows.RemoveAt(i);
        }
        #endregion
        //表格格式
        private void F4_sgData_CellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
            // Applied to every cell each time the grid formats it, giving all grids using this
            // handler the same 9-point font.
            e.CellElement.Font = new Font("微软雅黑", 9);
        }
        private void comboBox1_Click(object sender, EventArgs e)
        {

        }

        #region 词库处理
        /// <summary>
        /// Fills comboBox1 from bbCK rows whose userName equals UserSession.DataFolder. Each item's
        /// Text is ckName and its Tag is the row id, which the import methods use as the bbkuid of
        /// the words table. It is public, so callers can rerun it to refresh the list. Any error is
        /// swallowed, leaving the list empty.
        /// </summary>
        public void getWordList()
        {
            try
            {
                this.comboBox1.Items.Clear();
                string sql = "Select * From bbCK Where userName=@userName";
                SQLiteParameter[] parameters = new SQLiteParameter[]{
                    new SQLiteParameter("@userName", UserSession.DataFolder)
                };
                DataTable dt = db.ExecuteDataTable(sql, parameters);
                if (dt.Rows.Count != 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        Telerik.WinControls.UI.RadComboBoxItem item = new Telerik.WinControls.UI.RadComboBoxItem();
                        item.Tag = dt.Rows[i]["id"].ToString();
                        item.Text = dt.Rows[i]["ckName"].ToString();
                        this.comboBox1.Items.Add(item);
                    }
                }
            }
            catch { }
        }
        #endregion

        /* 将选中词导入到选定词库 */
        private void radButton4_Click(object sender, EventArgs e)
        {
            // The caption "导入中..." marks an import in progress, and further clicks return until
            // ResetImportButton restores the idle caption.
            if (this.radButton4.Text == "导入中...")
            {
                return;
            }
            if (this.radTabStrip1.Items.Count == 0)
            {
                MessageBox.Show("请先获取数据！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return; ;
            }

            Telerik.WinControls.UI.RadComboBoxItem selectWordItem = this.comboBox1.SelectedItem as Telerik.WinControls.UI.RadComboBoxItem;
            if (selectWordItem == null || selectWordItem.Text.ToString() == "")
            {
                MessageBox.Show("请选择要导入的词库！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.radButton4.Text = "导入中...";

            // Only the selected tab's grid is imported; it is handed to the worker as the thread
            // argument.
            Telerik.WinControls.UI.RadGridView dgv = (Telerik.WinControls.UI.RadGridView)((Telerik.WinControls.UI.TabItem)this.radTabStrip1.SelectedTab).ContentPanel.Controls[0];
            Thread th = new Thread(ImportWords);
            th.IsBackground = true;
            th.Start(dgv);
        }

        /// <summary>
        /// The library's existing words are loaded once, and each checked keyword is looked up in
        /// that table before it is inserted. counts is the number of checked rows, existing or not.
        /// counter_y is the number of rows actually inserted. Together they choose among three
        /// messages: nothing selected, N imported, or everything already present.
        /// </summary>
        void ImportWords(object grid)
        {
            try
            {
                Telerik.WinControls.UI.RadGridView dgv = (Telerik.WinControls.UI.RadGridView)grid;
                Telerik.WinControls.UI.RadComboBoxItem selectWordItem = this.comboBox1.SelectedItem as Telerik.WinControls.UI.RadComboBoxItem;
                if (selectWordItem == null || selectWordItem.Text.ToString() == "")
                {
                    MessageBox.Show("请选择要导入的词库！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                //查出 此词库 所有词库 
                string sqlstr1 = "select word from words where bbkuid=@bbkuid";
                SQLiteParameter[] selectParameters = new SQLiteParameter[]{
                    new SQLiteParameter("@bbkuid", selectWordItem.Tag.ToString())
                };
                DataTable existDsWord = db.ExecuteDataTable(sqlstr1, selectParameters);
                string sqlstr4 = "";
                int counts = 0, counter_y = 0;
                for (int i = 0; i < dgv.RowCount; i++)
                {
                    // Any value other than empty or "False" counts as checked, so "True" passes
                    // and a null cell, which converts to "", does not.
                    if (Convert.ToString(dgv.Rows[i].Cells["tcQx"].Value) != "" && Convert.ToString(dgv.Rows[i].Cells["tcQx"].Value) != "False")
                    {
                        // DataTable.Select takes a filter expression, so single quotes are
                        // doubled: the keyword a'b becomes word='a''b'.
                        DataRow[] row = existDsWord.Select("word='" + dgv.Rows[i].Cells["tcXgc"].Value.ToString().Replace("'", "''") + "'");
                        if (row == null || row.Length == 0)
                        {
                            sqlstr4 = "INSERT INTO words (word,ssrs,bbkuid) values (@word,@ssrs,@bbkuid)";
                            SQLiteParameter[] insertParameters = new SQLiteParameter[]{
                                new SQLiteParameter("@word", dgv.Rows[i].Cells["tcXgc"].Value.ToString()),
                                new SQLiteParameter("@ssrs", dgv.Rows[i].Cells["tcSsrs"].Value.ToString()),
                                new SQLiteParameter("@bbkuid", selectWordItem.Tag.ToString())
                            };
                            int len_y = db.ExecuteNonQuery(sqlstr4, insertParameters);
                            // Only inserts that report affected rows are counted as imported.
                            if (len_y > 0) counter_y++;
                        }
                        counts++;
                    }
                }
                if (counts == 0)
                {
                    MessageBox.Show("请选择要导入词库的行！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (counter_y > 0)
                        MessageBox.Show("成功导入" + counter_y.ToString() + "条关键词！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else
                        MessageBox.Show("词库中已经存在相同的关键词！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Restores the idle caption on the UI thread after the try block, so clicks on the
            // import button are accepted again.
            if (this.InvokeRequired)
            {
                Invoke(new ResetImportButtonCallback(ResetImportButton));
            }
        }

        void ResetImportButton()
        {
            this.radButton4.Text = "将选中词导入到选定词库";
        }



        /// <summary>
        /// Closes the selected tab. This can leave the strip with no tabs, which is why other
        /// handlers check the tab count before looking up a grid.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            this.radTabStrip1.Items.Remove(this.radTabStrip1.SelectedTab);
        }

        private void UTCControl_Load(object sender, EventArgs e)
        {

        }

        private void radSplitButton1_Click(object sender, EventArgs e)
        {

        }

        #region 右键

        //导入选中项到选中词库
        private void ImportToWordLibrary(object sender, EventArgs e)
        {
            if (this.radTabStrip1.Items.Count == 0)
            {
                MessageBox.Show("请先获取数据！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            Telerik.WinControls.UI.RadGridView dgv = (Telerik.WinControls.UI.RadGridView)((Telerik.WinControls.UI.TabItem)this.radTabStrip1.SelectedTab).ContentPanel.Controls[0];
            if (dgv.Rows.Count == 0)
            {
                MessageBox.Show("筛选结果为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Tiaojian(dgv, "tcQx", "至少选择一项！") == 0)
            {
                return;
            }
            Telerik.WinControls.UI.RadMenuItem rdMenuItem = (Telerik.WinControls.UI.RadMenuItem)sender;
            string libraryId = rdMenuItem.Tag.ToString();
            List<List<string>> listWord = new List<List<string>>();
            List<string> l = null;
            string sqlstr1 = "select word from words where bbkuid=@bbkuid";
            SQLiteParameter[] selectParameters = new SQLiteParameter[]{
                new SQLiteParameter("@bbkuid", libraryId)
            };
            DataTable existDsWord = db.ExecuteDataTable(sqlstr1, selectParameters);
            for (int i = 0; i < dgv.RowCount; i++)
            {
                if (Convert.ToString(dgv.Rows[i].Cells["tcQx"].Value).ToLower() == "true" && existDsWord.Select("word='" + dgv.Rows[i].Cells["tcXgc"].Value.ToString().Replace("'", "''") + "'").Length == 0)
                {
                    l = new List<string>();
                    l.Add(dgv.Rows[i].Cells["tcXgc"].Value.ToString());
                    l.Add(dgv.Rows[i].Cells["tcSsrs"].Value.ToString());
                    listWord.Add(l);
                }
            }
            if (listWord.Count != 0)
            {
                string[] col = { "word", "ssrs" };
                // The library id is written into the statement text, while @word and @ssrs are
                // filled from each pair through the col names.
                string sql = "insert into words (word,ssrs,bbkuid) values(@word,@ssrs,'" + libraryId + "')";
                db.InsertMore(sql, listWord, col);
            }
            MessageBox.Show("导入成功，排除词库中已有的，一共导入 " + listWord.Count + "个 \r\n" + "查看数据请先刷新该宝贝表格", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        //推词
        private void radMenuItem3_Click(object sender, EventArgs e)
        {
            if (this.radTabStrip1.Items.Count == 0)
            {
                MessageBox.Show("请先获取数据！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DataTable dt = new DataTable();
            dt.Columns.Add("wl_GJC", typeof(string));
            dt.Columns.Add("wl_SSPeoples", typeof(string));
            dt.Columns.Add("wl_SsTimes", typeof(string));
            dt.Columns.Add("wl_DjTimes", typeof(string));
            dt.Columns.Add("wl_SCDJTimes", typeof(string));
            dt.Columns.Add("wl_DJL", typeof(string));
            dt.Columns.Add("wl_BBCounts", typeof(string));
            dt.Columns.Add("wl_ZHL", typeof(string));
            dt.Columns.Add("wl_ZTC", typeof(string));
            for (int i = 0; i < this.radTabStrip1.Items.Count; i++)
            {
                Telerik.WinControls.UI.RadGridView dgv = (Telerik.WinControls.UI.RadGridView)((Telerik.WinControls.UI.TabItem)this.radTabStrip1.Items[i]).ContentPanel.Controls[0];
                if (dgv.Rows.Count > 0)
                {
                    for (int j = 0; j < dgv.RowCount; j++)
                    {
                        if (Convert.ToString(dgv.Rows[j].Cells["tcQx"].Value).ToLower() == "true")
                        {
                            System.Data.DataRow newRow = dt.NewRow();
                            newRow["wl_GJC"] = dgv.Rows[j].Cells["tcXgc"].Value.ToString();
                            newRow["wl_SSPeoples"] = dgv.Rows[j].Cells["tcSsrs"].Value.ToString();
                            newRow["wl_SsTimes"] = dgv.Rows[j].Cells["tcSscs"].Value.ToString();
                            newRow["wl_DjTimes"] = dgv.Rows[j].Cells["tcDjcs"].Value.ToString();
                            newRow["wl_SCDJTimes"] = dgv.Rows[j].Cells["tcScdjzb"].Value.ToString();
                            newRow["wl_DJL"] = dgv.Rows[j].Cells["tcDjl"].Value.ToString();
                            newRow["wl_BBCounts"] = dgv.Rows[j].Cells["tcDqbbs"].Value.ToString();
                            newRow["wl_ZHL"] = dgv.Rows[j].Cells["tcZhl"].Value.ToString();
                            newRow["wl_ZTC"] = dgv.Rows[j].Cells["tcZtc"].Value.ToString();
                            dt.Rows.Add(newRow);
                        }
                    }
                }
            }
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show("筛选结果为空，至少选择一项！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int tb = 0;
            // Uses the first bbCK row with userName 'admin'. If there is none, it inserts one and
            // reads its id back, so tb always ends up holding a real library id.
            DataTable tbckList = db.ExecuteDataTable("select id from bbCK where userName = 'admin'", null);
            if (tbckList != null && tbckList.Rows.Count > 0)
            {
                tb = ConvertHelper.GetInteger(tbckList.Rows[0]["id"]);
            }
            else
            {
                string sql = "INSERT INTO bbCK (ckName,userName) values (@ckName,@userName)";
                SQLiteParameter[] parameters = new SQLiteParameter[]{
                    new SQLiteParameter("@ckName","黄金关键词分析"),
                     new SQLiteParameter("@userName","admin")
                };
                db.ExecuteNonQuery(sql, parameters);
                DataTable lsout = db.ExecuteDataTable("select id from bbCK where userName = 'admin'", null);
                tb = ConvertHelper.GetInteger(lsout.Rows[0]["id"]);
            }

            UTyhGetWords add1 = new UTyhGetWords(dt, tb, "taoci", radTextBox1.Text.Trim());
            // The new panel is added to this control's parent and brought to the front with fill
            // docking, so it covers this control.
            Control con = this.Parent;
            con.Controls.Add(add1);
            // Both close events do the same thing: when the parent holds exactly two controls,
            // they remove the child named "ut" from the parent.
            add1.CloseActionUT += ((sender1, e1) =>
            {
                Control con1 = this.Parent;
                if (con1.Controls.Count == 2)
                {
                    con1.Controls.Remove(con1.Controls["ut"]);
                }
            });
            add1.CloseAndUpdateActionUT += ((sender1, e1) =>
            {
                Control con1 = this.Parent;
                if (con1.Controls.Count == 2)
                {
                    con1.Controls.Remove(con1.Controls["ut"]);
                }
            });
            add1.Dock = DockStyle.Fill;
            add1.BringToFront();
        }
        #endregion
    }
}
