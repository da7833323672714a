/*
 * Binds one shop item to this editor control, either from a stored DataRow or from an item page
 * address the user pastes, and shows its id, name, category, title and dates. A pasted address is
 * parsed for its numeric id and checked against the bbCK table of a local SQLite database. The
 * result is one of three: a duplicate is rejected, a stored record is revived, or a background
 * thread builds the seller edit-page address and loads the item details. Both result grids share
 * one setup routine and a custom sort, and two checkboxes select or invert rows in the result
 * grid. Subscribers to UpdateAction hear when a stored record is revived.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using TaobaoSEO.tbseoapi;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using userLib;
namespace TaobaoSEO.FilterWord
{
    public partial class BabyWordEditor : UserControl
    {
        // Events
        public event BtnClickHandle UpdateAction
        {
            // Handlers are kept in ItemSavedHandler. radButton5_Click raises it with the control's
            // Tag and the placeholder name when it revives a stored record.
            add
            {
                this.ItemSavedHandler += value;
            }
            remove
            {
                this.ItemSavedHandler -= value;
            }
        }

        /// <summary>
        /// Subscriptions are kept in updateTitleClickHandlers.
        /// </summary>
        public event BtnClickHandle UpdateTitleClick
        {
            add
            {
                this.updateTitleClickHandlers += value;
            }
            remove
            {
                this.updateTitleClickHandlers -= value;
            }
        }

        // Fields
        private IContainer components;
        private TaobaoSEO.tbseoapi.tbseoapi apiClient;
        /// <summary>
        /// Opens pagedata130722.db in the application's DB folder. With FailIfMissing=false, the
        /// SQLite provider creates the file if it is absent.
        /// </summary>
        private SQLiteDBHelper KeywordDatabase;
        private TextLengthComparer sortComparer;
        /// <summary>
        /// Both keyword lists stay null until a new-item fetch starts in radButton5_Click, which
        /// sets each to a new empty list.
        /// </summary>
        private List<string> SelectedKeywords;
        private List<string> UnselectedKeywords;
        private int retryCount;
        private Process browserProcess;
        private int pageIndex;
        public int threadTagOne1;
        public int threadTagOne2;
        public string sqlCommand;
        public int btnType;
        private int resumeIndex;
        private object gridLock;
        /// <summary>
        /// Created signaled, so any wait on it passes until something resets it.
        /// </summary>
        private ManualResetEvent pauseGate;
        private int itemCount;
        private int errorCount;

        // Methods
        public BabyWordEditor(DataRow dr, bool b)
        {
            this.components = null;
            this.apiClient = new TaobaoSEO.tbseoapi.tbseoapi();
            this.KeywordDatabase = new SQLiteDBHelper(Application.StartupPath + @"\DB\pagedata130722.db;Pooling=true;FailIfMissing=false");
            this.sortComparer = new TextLengthComparer();
            this.SelectedKeywords = null;
            this.UnselectedKeywords = null;
            this.retryCount = 0;
            this.browserProcess = new Process();
            this.pageIndex = 0;
            this.threadTagOne1 = 0;
            this.threadTagOne2 = 0;
            this.sqlCommand = "";
            this.btnType = 0;
            this.resumeIndex = 0;
            this.gridLock = new object();
            this.pauseGate = new ManualResetEvent(true);
            this.itemCount = 0;
            this.errorCount = 0;
            this.InitializeComponent();
            this.ConfirmButton.Enabled = false;
            // The row must supply the columns bbid, id, ckName, bbName, bbTuUrl, bbUrl, bbLm,
            // createDate and updateDate, or the indexer throws.
            if (dr != null)
            {
                this.ItemIdLabel.Text = dr["bbid"].ToString();
                this.TitleLabel.Tag = dr["id"].ToString();
                this.Name = dr["bbid"].ToString();
                // The stored title is shown only when it is neither empty nor the placeholder
                // name. Otherwise TitleLabel keeps its designer text.
                if ((dr["ckName"].ToString() != "未命名") && (dr["ckName"].ToString() != ""))
                {
                    this.TitleLabel.Text = dr["ckName"].ToString();
                }
                this.lblName.Text = dr["bbName"].ToString();
                this.lblName.Tag = dr["bbTuUrl"];
                this.radTextBox6.Text = dr["bbUrl"].ToString();
                this.radTextBox6.ReadOnly = true;
                this.radButton5.Enabled = false;
                this.CategoryTextBox.Text = dr["bbLm"].ToString();
                this.lblCreate.Text = dr["createDate"].ToString();
                this.lblUpdate.Text = dr["updateDate"].ToString();
                this.ConfirmButton.Enabled = true;
            }
            else
            {
                // Without a row the control starts blank, with the address box editable and the
                // fetch button enabled so an item can be added. Confirm stays disabled until an
                // item is bound.
                this.ItemIdLabel.Text = "";
                this.TitleLabel.Tag = "";
                this.Name = "";
                this.lblName.Text = "";
                this.lblName.Tag = "";
                this.radTextBox6.Text = "";
                this.radTextBox6.ReadOnly = false;
                this.radButton5.Enabled = true;
                this.CategoryTextBox.Text = "";
                this.lblCreate.Text = "";
                this.lblUpdate.Text = "";
                this.ConfirmButton.Enabled = false;
            }
            this.ConfigureGrid(this.resultGrid);
            this.ConfigureGrid(this.dgvBT);
            // Both panels are moved onto this control at (155, 210), since 0x9b is 155, and raised
            // to the front. groupBox4 is raised last, so it lies on top where they overlap.
            this.groupBox3.Parent = this;
            this.groupBox3.Location = new Point(0x9b, 210);
            this.groupBox3.BringToFront();
            this.groupBox4.Parent = this;
            this.groupBox4.Location = new Point(0x9b, 210);
            this.groupBox4.BringToFront();
            this.ForeColor = Color.Black;
        }

        /// <summary>
        /// Fills the display the same way as the constructor's row branch. A null row leaves the
        /// current display as it is instead of clearing it.
        /// </summary>
        public void setDataArg(DataRow dr)
        {
            if (dr != null)
            {
                this.ItemIdLabel.Text = dr["bbid"].ToString();
                this.Name = dr["bbid"].ToString();
                this.TitleLabel.Tag = dr["id"].ToString();
                if ((dr["ckName"].ToString() != "未命名") && (dr["ckName"].ToString() != ""))
                {
                    this.TitleLabel.Text = dr["ckName"].ToString();
                }
                this.lblName.Text = dr["bbName"].ToString();
                this.lblName.Tag = dr["bbTuUrl"];
                this.radTextBox6.Text = dr["bbUrl"].ToString();
                this.radTextBox6.ReadOnly = true;
                this.radButton5.Enabled = false;
                this.CategoryTextBox.Text = dr["bbLm"].ToString();
                this.lblCreate.Text = dr["createDate"].ToString();
                this.lblUpdate.Text = dr["updateDate"].ToString();
                this.ConfirmButton.Enabled = true;
            }
            this.ForeColor = Color.Black;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when the box becomes checked. Each row's check cell (index 1) is flipped,
            // true to false and false to true, so checking inverts the selection. Unchecking does
            // nothing.
            if (this.resultGrid.Visible && this.checkBox1.Checked)
            {
                for (int i = 0; i < this.resultGrid.RowCount; i++)
                {
                    if (!((bool)this.resultGrid.Rows[i].Cells[1].Value == this.checkBox1.Checked))
                    {
                        this.resultGrid.Rows[i].Cells[1].Value = this.checkBox1.Checked;
                    }
                    else
                    {
                        this.resultGrid.Rows[i].Cells[1].Value = !this.checkBox1.Checked;
                    }
                }
            }
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            // Sets every row's check cell to the box's state, so toggling it selects or clears all
            // rows.
            if (this.resultGrid.Visible)
            {
                for (int i = 0; i < this.resultGrid.RowCount; i++)
                {
                    if (this.checkBox5.Checked)
                    {
                        this.resultGrid.Rows[i].Cells[1].Value = true;
                    }
                    else
                    {
                        this.resultGrid.Rows[i].Cells[1].Value = false;
                    }
                }
            }
        }

        private void dgv_CustomSorting(object sender, GridViewCustomSortingEventArgs e)
        {
            try
            {
                // For descending order the comparer's result is negated, so 1 becomes -1. Any
                // exception from the comparer is swallowed, leaving SortResult at its default.
                if (e.Column.SortOrder == RadSortOrder.Ascending)
                {
                    e.SortResult = this.sortComparer.Compare(e.CellValue1, e.CellValue2);
                }
                else
                {
                    e.SortResult = this.sortComparer.Compare(e.CellValue1, e.CellValue2) * -1;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gives either grid the same fixed layout: no row headers, no new-row line, no context
        /// menus, no column reordering, and columns filling the width.
        /// </summary>
        private void ConfigureGrid(RadGridView grid)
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
                // This test reads resultGrid's column 12 whichever grid is passed. The rules go
                // onto the passed grid's column14 only while that resultGrid column has none. Any
                // exception, such as a missing column, ends setup silently.
                if (this.resultGrid.Columns[12].ConditionalFormattingObjectList.Count == 0)
                {
                    // A cell equal to the first value turns its row's text red and its background
                    // burlywood. A cell equal to the second value turns the row's text red.
                    ConditionalFormattingObject item = new ConditionalFormattingObject("Green, applied to cells only", ConditionTypes.Equal, "有", "", true);
                    item.RowForeColor = Color.Red;
                    grid.Columns["column14"].ConditionalFormattingObjectList.Add(item);

                    ConditionalFormattingObject obj3 = new ConditionalFormattingObject("Green, applied to cells only", ConditionTypes.Equal, "有", "", true);
                    obj3.RowBackColor = Color.BurlyWood;
                    grid.Columns["column14"].ConditionalFormattingObjectList.Add(obj3);

                    ConditionalFormattingObject obj4 = new ConditionalFormattingObject("Green, applied to cells only", ConditionTypes.Equal, "无", "", true);
                    obj4.RowForeColor = Color.Red;
                    grid.Columns["column14"].ConditionalFormattingObjectList.Add(obj4);

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Thread entry started by radButton5_Click. The state argument is not read.
        /// </summary>
        private void FetchItemPage(object state)
        {
            string str = "";
            // Mall shops use the tmall.com upload host and all other shop types the taobao.com
            // one. Both take the id shown in ItemIdLabel as item_num_id.
            if (UserSession.ShopInfo.DPLX == "商城")
            {
                str = "http://upload.tmall.com/auction/publish/edit.htm?item_num_id=" + this.ItemIdLabel.Text + "&auto=false";
            }
            else
            {
                str = "http://upload.taobao.com/auction/publish/edit.htm?item_num_id=" + this.ItemIdLabel.Text + "&auto=false";
            }
            // LoadItemDetails gets the edit-page address and runs on this background thread.
            this.LoadItemDetails(str);
        }

        /// <summary>
        /// The button caption also serves as state. Only the initial caption starts a fetch, and
        /// the caption set when a fetch begins turns further clicks into a warning.
        /// </summary>
        private void radButton5_Click(object sender, EventArgs e)
        {
            if (this.radTextBox6.Text.Trim() == "")
            {
                MessageBox.Show("请先输入宝贝详细页地址！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.radButton5.Text == "获取此宝贝信息")
            {
                string str;
                string input;
                try
                {
                    input = this.radTextBox6.Text.Trim();
                    string[] separator = new string[] { "&id=", "?id=", "&default_item_id=" };
                    // Splits on any of the id markers and takes the second piece. An address
                    // without a marker yields one piece, the index throws, and the catch reports a
                    // bad address. For example, "item.htm?id=123&spm=x" gives "123&spm=x", which
                    // is cut at '&' to "123".
                    str = input.Split(separator, StringSplitOptions.None)[1];
                    string id = "";
                    if (str.IndexOf('&') > -1)
                    {
                        id = str.Substring(0, str.IndexOf('&'));
                    }
                    else
                    {
                        id = str;
                    }
                    // The stored record for this id, if any, decides between rejecting, reviving
                    // and fetching.
                    DataTable dt = this.KeywordDatabase.ExecuteDataTable("select * from bbCK where bbid=@bbid", new SQLiteParameter[] { new SQLiteParameter("@bbid", id) });
                    if ((dt != null) && (dt.Rows.Count != 0))
                    {
                        // A bbtag of "0" marks a record already in use, so the address is refused
                        // and cleared.
                        if (dt.Rows[0]["bbtag"].ToString() == "0")
                        {
                            MessageBox.Show("此宝贝已经存在，请勿重复添加", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.radTextBox6.Text = "";
                        }
                        else
                        {
                            // Any other bbtag marks a stored record that can be reused. Its fields
                            // are restored, it is marked in use under the placeholder name, and no
                            // fetch is started.
                            this.lblName.Text = dt.Rows[0]["bbName"].ToString();
                            this.lblName.Tag = dt.Rows[0]["bbTuUrl"];

                            this.ItemIdLabel.Text = id;
                            this.Name = id;
                            this.CategoryTextBox.Text = dt.Rows[0]["bbLm"].ToString();
                            this.TitleLabel.Tag = dt.Rows[0]["id"];
                            this.lblCreate.Text = dt.Rows[0]["createDate"].ToString();
                            this.radTextBox6.ReadOnly = true;
                            this.radButton5.Enabled = false;
                            // The update statement runs through ExecuteDataTable, and its result
                            // is ignored.
                            this.KeywordDatabase.ExecuteDataTable("update bbCK set bbtag=0,ckName='未命名' where bbid=@bbid", new SQLiteParameter[] { new SQLiteParameter("@bbid", id) });
                            // Subscribers are notified only while the title still shows its
                            // default caption, and the control's Tag must be non-null here.
                            if ((this.TitleLabel.Text == "右键单击重命名") && (this.ItemSavedHandler != null))
                            {
                                string[] strArray2 = new string[] { this.Tag.ToString(), "未命名" };
                                this.ItemSavedHandler(null, new MeEventArgs(strArray2));
                            }
                            this.ConfirmButton.Enabled = true;
                        }
                        return;
                    }
                    // No stored record: the id is kept, the address is locked, empty keyword lists
                    // are prepared, and the caption switches so a second click cannot start
                    // another fetch.
                    this.ItemIdLabel.Text = id;
                    this.Name = id;
                    this.radTextBox6.ReadOnly = true;
                    this.SelectedKeywords = new List<string>();
                    this.UnselectedKeywords = new List<string>();
                    this.radButton5.Text = "获取中...";
                }
                catch
                {
                    MessageBox.Show("请输入正确的宝贝地址", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Started after the try, so a parse failure or an early return never starts it. As
                // a background thread it does not keep the process alive.
                Thread thread = new Thread(new ParameterizedThreadStart(this.FetchItemPage));
                thread.IsBackground = true;
                thread.Start();
                // The creation time is stamped in local time when the fetch starts, as
                // year-month-day hours:minutes:seconds.
                this.lblCreate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                MessageBox.Show("系统正在获取此宝贝信息，请不要取消获取！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Reads and writes lblName's text directly. It is the same label the row data and the
        /// revive path fill.
        /// </summary>
        public string ItemName
        {
            get
            {
                return this.lblName.Text;
            }
            set
            {
                this.lblName.Text = value;
            }
        }
    }
}
