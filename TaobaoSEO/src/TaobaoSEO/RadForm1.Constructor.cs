using Records;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using userLib;
using YingLuo.Common;

namespace TaobaoSEO
{
    public partial class RadForm1 : RadForm
    {
        /// <summary>
        /// The file sits under DB in the startup folder; FailIfMissing=false lets SQLite create it
        /// when absent.
        /// </summary>
        private SQLiteDBHelper database = new SQLiteDBHelper(Application.StartupPath + @"\DB\pagedata130722.db;Pooling=true;FailIfMissing=false");
        public string[] StrRF = null;
        private int ParseCount = 0;
        private PVandGJ currentQuery = null;
        private string cachedText = "";
        private List<ItemInfo> ItemList = new List<ItemInfo>();
        /// <summary>
        /// Reads and writes the session-wide shop info, so every window sees the same value.
        /// </summary>
        private dianpuXX ShopInfo { get { return UserSession.ShopInfo; } set { UserSession.ShopInfo = value; } }
        private List<input> CategoryList = new List<input>();
        private int SourceMode = 0;
        private List<ListingPosition> NewListingItems = new List<ListingPosition>();
        private List<ItemTitleInfo> TitleCheckItems = new List<ItemTitleInfo>();
        private bool SkipCategoryCache = false;
        /// <summary>
        /// Gates start signalled, so workers run until something resets them.
        /// </summary>
        private ManualResetEvent PauseEvent = new ManualResetEvent(true);
        private int[] WeekdayTotals = null;
        private string ImageFolder = "";
        private int GroupCounter = 0;
        private int stopFetching = 0;
        private int auxCounter = 0;
        private List<XYTJ> trendList = new List<XYTJ>();
        private List<shijian> nameList = new List<shijian>();
        private object syncLock = new object();
        private FilterWord.UTCControl commonFilterControl = new FilterWord.UTCControl();
        private FilterWord.UMFControl mfFilterControl = new FilterWord.UMFControl();
        private FilterWord.UTyhjcControl emptyWordControl = new FilterWord.UTyhjcControl();
        private UpdateTitle.UDownBBControl reportDownloadControl = new UpdateTitle.UDownBBControl();
        private ManualResetEvent GjcPauseGate = new ManualResetEvent(true);
        public int Gjc_ThreaTag = 0;
        private ManualResetEvent ListPauseGate = new ManualResetEvent(true);
        public int List_ThreaTag = 0;
        private GridViewColumnCollection columnCache = null;
        private List<TempClass> ShopRankList = null;
        private List<TempClass> ggEntries = null;
        private List<TempClass> bbEntries = null;
        private string baseUrl = "";
        private string[] previousTitles = new string[44];
        private string[] currentTitles = new string[44];
        private string[] renqiPreviousTitles = new string[44];
        private string[] renqiCurrentTitles = new string[44];
        private string[] tianmaoPreviousTitles = new string[40];
        private string[] TempLines = new string[40];
        private string[] leimuPreviousTitles = new string[0x60];
        private string[] leimuCurrentTitles = new string[0x60];
        private int SelectedPageCount = 0;
        private string SalesKeyword = "";
        private string MinSalesFilter = "";
        private bool StopRequested = false;
        private string savedTitle = "";
        private int countdownSeconds = 0;
        private int downloadActive = 0;
        private int searchRound = 0;
        private List<string> groupKeys = new List<string>();
        private int secondsLeft = 0;
        private bool isSearching = false;
        private List<string> segmentWords = new List<string>();
        private List<string> allSegments = new List<string>();
        private bool analysisCancelled = false;
        private bool updateFlag = false;
        private ManualResetEvent PauseEvent2 = new ManualResetEvent(true);
        private string ImageFolder2 = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "image");
        private string LastImageUrl = "";
        private GoodsItem2 SelectedItem = null;
        private int ProcessedPageCount = 0;
        private int ElapsedSeconds = 0;
        private ArrayList PendingRows = new ArrayList();
        private ManualResetEvent downloadGate = new ManualResetEvent(true);
        private DateTime LastStatTime = new DateTime();
        private int Status1Total = 0;
        private int Status2Total = 0;
        private int Status3Total = 0;
        private int Status4Total = 0;
        private int Status5Total = 0;
        private int Status6Total = 0;
        private int Status7Total = 0;
        private int Status8Total = 0;
        private int Status9Total = 0;
        private FlowState flowState = new FlowState();
        private IContainer components = null;

        public RadForm1(string[] strRF)
        {
            this.StrRF = strRF;
            // The form is registered globally before any control is built.
            UserSession.MainWindow = this;
            this.InitializeComponent();
            // Position captured after InitializeComponent, before the form is shown.
            radTop = base.Top;
            radLeft = base.Left;
            // ConfigureGridView swallows errors, so a grid that rejects a setting never stops
            // construction.
            this.ConfigureGridView(this.DownloadedKeywordGrid);
            this.ConfigureGridView(this.CategoryResultGrid);
            this.ConfigureGridView(this.BsGrid);
            this.ConfigureGridView(this.BbxGrid);
            this.ConfigureGridView(this.ItemSyncGrid);
            this.ConfigureGridView(this.FcGrid);
            this.ConfigureGridView(this.DataPreviewGrid);
            this.ConfigureGridView(this.DataGrid);
            this.ConfigureGridView(this.RankGrid1);
            this.ConfigureGridView(this.RankGrid2);
            this.ConfigureGridView(this.RankGrid3);
            this.ConfigureGridView(this.RankGrid4);
            this.ConfigureGridView(this.TitleCheckGrid);
            this.ConfigureGridView(this.TmallKeywordGrid);
            this.ConfigureGridView(this.TmallResultGrid);
            this.ConfigureGridView(this.AttributeCheckGrid);
            this.ConfigureGridView(this.tc_dgv_downtime);
            this.ConfigureGridView(this.dgv_ling);
            this.ConfigureGridView(this.RealtimeGrid);
            this.ConfigureGridView(this.dgvDouble);
            this.ConfigureGridView(this.tc_dgv_content);
            this.ConfigureGridView(this.ReportGrid);
            this.ConfigureGridView(this.GroupedItemGrid);
            this.ConfigureGridView(this.AdGrid);
            this.ConfigureGridView(this.grv_ListBb);
            this.ConfigureGridView(this.TrafficGrid);
            this.ConfigureGridView(this.sdgv_LMresult);
            this.ConfigureGridView(this.LmGrid);
            this.ConfigureGridView(this.ItemRankGrid);
            this.ConfigureGridView(this.KeywordReportGrid);
            this.ConfigureGridView(this.TmGrid);
            this.ConfigureGridView(this.radGridView1);
            this.ConfigureGridView(this.radGridView2);
            FilterWord.UCommonControl control = new FilterWord.UCommonControl();
            this.tabItem6.ContentPanel.Controls.Add(control);
            control.Dock = DockStyle.Fill;
            FilterWord.ULMCommonControl control2 = new FilterWord.ULMCommonControl();
            this.tabItem7.ContentPanel.Controls.Add(control2);
            control2.Dock = DockStyle.Fill;
            FilterWord.UHostControl hostControl = new FilterWord.UHostControl();
            // Added after the designer tabs, so its index follows theirs.
            TabItem hostTab = new TabItem("类目推荐");
            hostTab.Name = "tabHost";
            this.radTabStrip1.Items.Add(hostTab);
            hostTab.ContentPanel.Controls.Add(hostControl);
            hostControl.Dock = DockStyle.Fill;
            UpdateTitle.BBTitleControl control3 = new UpdateTitle.BBTitleControl();
            this.tabItem9.ContentPanel.Controls.Add(control3);
            control3.UpdateBBTitleAction += new UpdateTitle.BBTitleControl.BtnClickHandle(this.OnTitleUpdateRequested);
            control3.Dock = DockStyle.Fill;
            AnalyzeFx.ShopLlfx shopLlfx = new AnalyzeFx.ShopLlfx();
            this.ShopFlowTab.ContentPanel.Controls.Add(shopLlfx);
            shopLlfx.Dock = DockStyle.Fill;
            AnalyzeFx.ItemLlfx itemLlfx = new AnalyzeFx.ItemLlfx();
            this.ItemFlowTab.ContentPanel.Controls.Add(itemLlfx);
            itemLlfx.Dock = DockStyle.Fill;
            AnalyzeFx.gjcTopLlfx gjcTopLlfx = new AnalyzeFx.gjcTopLlfx();
            this.TopKeywordFlowTab.ContentPanel.Controls.Add(gjcTopLlfx);
            gjcTopLlfx.Dock = DockStyle.Fill;
            AnalyzeFx.diquLlfx diquLlfx = new AnalyzeFx.diquLlfx();
            this.RegionFlowTab.ContentPanel.Controls.Add(diquLlfx);
            diquLlfx.Dock = DockStyle.Fill;
            AnalyzeFx.ShopBusiness shopBusiness = new AnalyzeFx.ShopBusiness();
            this.ShopBusinessTab.ContentPanel.Controls.Add(shopBusiness);
            shopBusiness.Dock = DockStyle.Fill;
            AnalyzeFx.ItemZhl itemZhl = new AnalyzeFx.ItemZhl();
            this.ItemConversionTab.ContentPanel.Controls.Add(itemZhl);
            itemZhl.Dock = DockStyle.Fill;
            AnalyzeFx.AnalyAll analyAll = new AnalyzeFx.AnalyAll();
            this.AllAnalysisTab.ContentPanel.Controls.Add(analyAll);
            analyAll.Dock = DockStyle.Fill;
            // InitializeTabsAndRows needs the designer items: Items[0] on every strip and BbxGrid
            // column "column5".
            this.InitializeGridAndCombos();
            this.InitializeTabsAndRows();
        }

        private void OnTitleUpdateRequested(object sender, FilterWord.MeEventArgs e)
        {
            // Tabs before index 3 are never checked. Every later tab needs a control in its
            // ContentPanel or Controls[0] throws; tabs without an editor are skipped.
            for (int i = 3; i < this.radTabStrip1.Items.Count; i++)
            {
                FilterWord.BabyWordEditor control = ((TabItem)this.radTabStrip1.Items[i]).ContentPanel.Controls[0] as FilterWord.BabyWordEditor;
                // Only the first editor whose Name matches Arg[0] is renamed.
                if ((control != null) && (control.Name == e.Arg[0]))
                {
                    control.ItemName = e.Arg[1];
                    break;
                }
            }
        }

        /// <summary>
        /// Arg[0] is the bbCK id. A null Arg[1] opens the row as "未命名", either in the existing
        /// "宝贝词库" button's editor or in a new button and tab. Otherwise Arg[1] names the editor
        /// whose button gets selected.
        /// </summary>
        private void SyncBaobeiCategory(object sender, FilterWord.MeEventArgs e)
        {
            string str = e.Arg[0];
            // A row must exist for the id; both branches that use it read Rows[0].
            DataTable table = this.database.ExecuteDataTable("select * from bbCK where id=@id", new SQLiteParameter[] { new SQLiteParameter("@id", str) });
            if (e.Arg[1] == null)
            {
                int num = 0;
                int index = 1;
                // Scanning starts at 1, so panel9's first control is never a candidate, and num
                // stays 0 when no button matches.
                while (index < this.panel9.Controls.Count)
                {
                    if (this.panel9.Controls[index].Text.IndexOf("宝贝词库") > -1)
                    {
                        num = index;
                        break;
                    }
                    index++;
                }
                index = 1;
                while (index < this.panel9.Controls.Count)
                {
                    // Every panel9 control after the first must be a Button, or the cast gives
                    // null here.
                    Button button = this.panel9.Controls[index] as Button;
                    if (button.Image != null)
                    {
                        button.Image = null;
                        button.TextAlign = ContentAlignment.MiddleCenter;
                    }
                    index++;
                }
                this.radtab.SelectedTab = this.radtab.Items[0];
                if (num != 0)
                {
                    Button button2 = this.panel9.Controls[num] as Button;
                    if (button2 != null)
                    {
                        button2.Select();
                        button2.Text = "未命名";
                        button2.TextAlign = ContentAlignment.MiddleRight;
                        // A relative path, so "testt.png" is looked up in the current working
                        // directory, not the startup folder. Image.FromFile keeps the file locked
                        // while the image lives.
                        button2.Image = Image.FromFile("testt.png");
                        // A button is tied to its tab by name: "tab" plus the button's Tag.
                        this.radTabStrip1.SelectedTab = this.radTabStrip1.Items["tab" + button2.Tag.ToString()];
                        TabItem item = this.radTabStrip1.Items["tab" + button2.Tag.ToString()] as TabItem;
                        FilterWord.BabyWordEditor control2 = item.ContentPanel.Controls[0] as FilterWord.BabyWordEditor;
                        control2.setDataArg(table.Rows[0]);
                    }
                }
                else
                {
                    Button button3 = new Button();
                    button3.Click += new EventHandler(this.rb5_Click);
                    button3.Text = "未命名";
                    button3.Size = new Size(100, 30);
                    button3.FlatStyle = FlatStyle.Flat;
                    button3.FlatAppearance.BorderSize = 0;
                    button3.ImageAlign = ContentAlignment.MiddleLeft;
                    button3.ForeColor = Color.Red;
                    button3.Font = new Font("微软雅黑", 9f);
                    button3.Image = Image.FromFile("testt.png");
                    button3.TextAlign = ContentAlignment.MiddleRight;
                    // The new button goes under the last control and takes its Tag plus one. For
                    // example, a last Tag of 4 gives tab "tab5".
                    Control control3 = this.panel9.Controls[this.panel9.Controls.Count - 1];
                    int bottom = control3.Bottom;
                    button3.Location = new Point(4, bottom);
                    button3.Tag = ConvertHelper.GetInteger(control3.Tag) + 1;
                    TabItem item2 = new TabItem("无");
                    item2.Name = "tab" + button3.Tag.ToString();
                    this.radTabStrip1.Items.Add(item2);
                    this.radTabStrip1.SelectedTab = item2;
                    this.panel9.Controls.Add(button3);
                    // radButton1 is kept just below the last button.
                    this.radButton1.Top = this.panel9.Controls[this.panel9.Controls.Count - 1].Bottom;
                    button3.Select();
                    // Scrolls by the new button's height of 30.
                    this.panel9.VerticalScroll.Value += 30;
                    FilterWord.BabyWordEditor control4 = new FilterWord.BabyWordEditor(table.Rows[0], true);
                    control4.UpdateAction += new FilterWord.BabyWordEditor.BtnClickHandle(this.UpdateTabText);
                    control4.DeleAction += new FilterWord.BabyWordEditor.BtnClickHandle(this.DeleteWordLibrary);
                    item2.ContentPanel.Controls.Add(control4);
                    control4.Tag = item2.Name;
                    control4.Dock = DockStyle.Fill;
                }
                // Runs on both null-Arg[1] paths, so the row is renamed even when an existing
                // editor was reused.
                this.database.ExecuteNonQuery("update bbCK set bbtag=0,ckName='未命名' where id=@id", new SQLiteParameter[] { new SQLiteParameter("@id", str) });
            }
            else
            {
                int index = 1;
                while (index < this.panel9.Controls.Count)
                {
                    Button button4 = this.panel9.Controls[index] as Button;
                    if (button4.Image != null)
                    {
                        button4.Image = null;
                        button4.TextAlign = ContentAlignment.MiddleCenter;
                    }
                    index++;
                }
                this.radtab.SelectedTab = this.radtab.Items[0];
                index = 1;
                while (index < this.panel9.Controls.Count)
                {
                    Button button5 = this.panel9.Controls[index] as Button;
                    // Each button needs a tab named "tab"+Tag with a BabyWordEditor at
                    // Controls[0].
                    TabItem item3 = this.radTabStrip1.Items["tab" + button5.Tag.ToString()] as TabItem;
                    FilterWord.BabyWordEditor control5 = item3.ContentPanel.Controls[0] as FilterWord.BabyWordEditor;
                    if (control5.Name == e.Arg[1])
                    {
                        button5.Select();
                        button5.TextAlign = ContentAlignment.MiddleRight;
                        button5.Image = Image.FromFile("testt.png");
                        this.radTabStrip1.SelectedTab = this.radTabStrip1.Items["tab" + button5.Tag.ToString()];
                        break;
                    }
                    index++;
                }
            }
        }

        private void InitializeTabsAndRows()
        {
            this.radtab.SelectedTab = this.radtab.Items[0];
            this.radtab2.SelectedTab = this.radtab2.Items[0];
            this.radtab3.SelectedTab = this.radtab3.Items[0];
            this.radtab4.SelectedTab = this.radtab4.Items[0];
            this.radTabStrip1.SelectedTab = this.radTabStrip1.Items[0];
            this.radTabStrip2.SelectedTab = this.radTabStrip2.Items[0];
            // Index 3 is the seven days up to today in DownloadTrafficButton_Click.
            this.TimeRangeComboBox.SelectedIndex = 3;
            this.CategoryResultGrid.GridElement.RowHeight = 100;
            this.TmallResultGrid.GridElement.RowHeight = 100;
            this.BsGrid.GridElement.RowHeight = 60;
            this.dgvDouble.GridElement.RowHeight = 60;
            this.BbxGrid.GridElement.RowHeight = 60;
            this.DataPreviewGrid.GridElement.RowHeight = 60;
            this.RealtimeGrid.GridElement.RowHeight = 80;
            this.dgv_ling.GridElement.RowHeight = 80;
            this.AttributeCheckGrid.GridElement.RowHeight = 80;
            this.GroupedItemGrid.GridElement.RowHeight = 80;
            this.TitleCheckGrid.GridElement.RowHeight = 90;
            this.KeywordReportGrid.GridElement.RowHeight = 150;
            this.TmGrid.GridElement.RowHeight = 150;
            this.grv_ListBb.GridElement.RowHeight = 150;
            this.ItemRankGrid.GridElement.RowHeight = 60;
            this.ItemSyncGrid.GridElement.RowHeight = 60;
            this.CdComboBox.SelectedIndex = 0;
            this.SingleWordComboBox.SelectedIndex = 0;
            this.CfComboBox.SelectedIndex = 0;
            // Cells in column5 greater than -1, that is 0 and above, are drawn in red.
            ConditionalFormattingObject item = new ConditionalFormattingObject("Green, applied to cells only", ConditionTypes.Greater, "-1", "", false);
            item.CellForeColor = Color.Red;
            this.BbxGrid.Columns["column5"].ConditionalFormattingObjectList.Add(item);
        }

        private void ConfigureGridView(RadGridView gridView)
        {
            // One failing setting silently skips the rest for that grid.
            try
            {
                gridView.MasterGridViewTemplate.ShowRowHeaderColumn = false;
                gridView.MasterGridViewTemplate.AllowAddNewRow = false;
                gridView.MasterGridViewTemplate.AllowCellContextMenu = false;
                gridView.MasterGridViewTemplate.AllowColumnHeaderContextMenu = false;
                gridView.MasterGridViewTemplate.AllowColumnResize = true;
                gridView.MasterGridViewTemplate.AllowRowResize = true;
                gridView.EnableSorting = false;
                gridView.ShowGroupPanel = false;
                gridView.MasterGridViewTemplate.AllowColumnReorder = false;
                gridView.MasterGridViewTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on a background thread and fetches at most 5 pages of 25, at offsets 0, 25, 50, 75
        /// and 100, so at most 125 keywords.
        /// </summary>
        private void FetchKeywordFlow(object state)
        {
            shijian time = (shijian)state;
            shijian entry = null;
            for (int i = 0; i < 5; i++)
            {
                string url = "http://api.linezing.com/=/view/keyflow/type/percent?days=" + time.time1 + ".." + time.time2 + "&app=1&offset=" + (i * 0x19) + "&limit=25&_s=" + UserSession.SearchSessionKey + "&_c=OR.C%5B16%5D";
                WebAgent.HttpWebAgent agent = new WebAgent.HttpWebAgent();
                agent.Url = url;
                agent.Cookie = UserSession.SessionCookie;
                agent.Method = "GET";
                byte[] bytes = null;
                string str2 = "";
                try
                {
                    // A failed request leaves the text empty, which the length check below treats
                    // as the end.
                    bytes = agent.UploadData();
                }
                catch
                {
                }
                if (bytes != null)
                {
                    str2 = Encoding.UTF8.GetString(bytes);
                }
                // An answer shorter than 70 characters is taken as the last page and stops paging.
                if (str2.Length < 70)
                {
                    break;
                }
                // Odd pieces follow pv_times and even pieces follow keyword, so each record must
                // list pv_times first. For `"pv_times":12,"keyword":"abc"`, time1 is "12" and
                // time2 is "abc".
                string[] strArray = str2.Split(new string[] { @"pv_times"":", @"keyword"":""" }, StringSplitOptions.None);
                for (int j = 1; j < strArray.Length; j++)
                {
                    if ((j % 2) == 0)
                    {
                        entry.time2 = strArray[j].Split(new string[] { @"""" }, StringSplitOptions.None)[0];
                        AddRowDelegate method = new AddRowDelegate(this.AddKeywordRow);
                        object[] objArray2 = new object[] { this.DownloadedKeywordGrid, entry };
                        // Invoke runs the row add on the UI thread and waits for it.
                        base.Invoke(method, objArray2);
                    }
                    else
                    {
                        entry = new shijian();
                        entry.time1 = strArray[j].Split(new string[] { "," }, StringSplitOptions.None)[0];
                    }
                    Thread.Sleep(20);
                }
            }
            ResetButtonDelegate method1 = new ResetButtonDelegate(this.ResetDownloadButton);
            // The label is restored on every exit, including failed or empty downloads.
            base.Invoke(method1);
        }

        private void ResetDownloadButton()
        {
            this.DownloadTrafficButton.Text = "下载量子数据";
        }

        private void AddKeywordRow(RadGridView gridView, shijian entry)
        {
            // Column 0 is a 1-based row number, column 1 the keyword (time2) and column 2 the PV
            // (time1).
            int rowCount = gridView.RowCount;
            gridView.RowCount = rowCount + 1;
            gridView.Rows[rowCount].Cells[0].Value = (rowCount + 1);
            gridView.Rows[rowCount].Cells[2].Value = entry.time1;
            gridView.Rows[rowCount].Cells[1].Value = entry.time2;
        }

        private void DownloadTrafficButton_Click(object sender, EventArgs e)
        {
            // The grid is cleared only when the label shows the idle text.
            if (this.DownloadTrafficButton.Text == "下载量子数据")
            {
                this.DownloadTrafficButton.Text = "正在下载...";
                this.DownloadedKeywordGrid.Rows.Clear();
            }
            shijian time = new shijian();
            // Index 0 is today, 1 yesterday, 2 the day before, 3 today-6 to today and 4 today-29
            // to today. Any other index leaves both dates null.
            if (this.TimeRangeComboBox.SelectedIndex == 0)
            {
                time.time2 = SeoCommon.splitString(DateTime.Now, "-");
                time.time1 = SeoCommon.splitString(DateTime.Now, "-");
            }
            if (this.TimeRangeComboBox.SelectedIndex == 1)
            {
                string day;
                time.time2 = day = SeoCommon.splitString(DateTime.Now.AddDays(-1.0), "-");
                time.time1 = day;
            }
            if (this.TimeRangeComboBox.SelectedIndex == 2)
            {
                string day2;
                time.time2 = day2 = SeoCommon.splitString(DateTime.Now.AddDays(-2.0), "-");
                time.time1 = day2;
            }
            if (this.TimeRangeComboBox.SelectedIndex == 3)
            {
                time.time1 = SeoCommon.splitString(DateTime.Now.AddDays(-6.0), "-");
                time.time2 = SeoCommon.splitString(DateTime.Now, "-");
            }
            if (this.TimeRangeComboBox.SelectedIndex == 4)
            {
                time.time1 = SeoCommon.splitString(DateTime.Now.AddDays(-29.0), "-");
                time.time2 = SeoCommon.splitString(DateTime.Now, "-");
            }
            Thread thread1 = new Thread(new ParameterizedThreadStart(this.FetchKeywordFlow));
            thread1.IsBackground = true;
            thread1.Start(time);
        }

        private void skinButton8_Click(object sender, EventArgs e)
        {
            // radBtnAction is disabled while keyword tracking runs.
            if (this.radBtnAction.Enabled == false)
            {
                MessageBox.Show("关键词追踪正在进行中，不能使用此功能。\r\n若想重新开始，请点击“结束”按钮来结束本次关键词追踪", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.DownloadedKeywordGrid.RowCount == 0)
            {
                MessageBox.Show("请先下载量子数据!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (this.PvRangeBox.Text.Trim() == "")
            {
                MessageBox.Show("请填写PV区间值!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (this.txtSD.Text.Trim() == "")
            {
                MessageBox.Show("请填写查询深度值!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (this.skinButton8.Text == "开始查询")
            {
                this.StatusLabel.Text = "就绪";
                this.CategoryResultGrid.Rows.Clear();
                this.ParseCount = 0;
                List<string> list = new List<string>();
                int num = 0;
                int integer = 0;
                try
                {
                    // A non-numeric minimum makes int.Parse throw and shows the message. The
                    // maximum goes through GetInteger, and 0 means no upper bound.
                    num = int.Parse(this.PvRangeBox.Text.Trim());
                    integer = ConvertHelper.GetInteger(this.MaxPvBox.Text.Trim());
                }
                catch
                {
                    MessageBox.Show("PV区间值输入不合法，请输入大于0的整数!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                int num3 = 0;
                try
                {
                    num3 = int.Parse(this.txtSD.Text.Trim());
                }
                catch
                {
                    MessageBox.Show("查询深度值输入不合法，请输入大于0的整数!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                this.skinButton8.Text = "停止查询";
                this.radtab4.SelectedTab = this.radtab4.Items[3];
                int rowCount = this.DownloadedKeywordGrid.RowCount;
                PVandGJ tvand = new PVandGJ();
                tvand.sd = num3;
                for (int i = 0; i < rowCount; i++)
                {
                    // A row is kept when its PV is at least the minimum and, if a maximum is set,
                    // at most that maximum. With a minimum of 100 and a maximum of 0, every row of
                    // 100 or more is kept.
                    if ((int.Parse(this.DownloadedKeywordGrid.Rows[i].Cells[2].Value.ToString()) < num) || ((integer != 0) && (ConvertHelper.GetInteger(this.DownloadedKeywordGrid.Rows[i].Cells[2].Value.ToString()) > integer)))
                    {
                        continue;
                    }
                    string str = this.DownloadedKeywordGrid.Rows[i].Cells[1].Value.ToString().Trim();
                    // Duplicate keywords are dropped, keeping first-seen order.
                    if (!list.Contains(str))
                    {
                        list.Add(str);
                    }
                }
                tvand.gj = list;
                this.currentQuery = tvand;
                Thread thread1 = new Thread(new ParameterizedThreadStart(this.RunSearch2));
                thread1.IsBackground = true;
                thread1.Start(tvand);
            }
            else
            {
                // With the label not showing "开始查询", the click only sets ParseCount to 1. A new
                // run resets it to 0.
                this.ParseCount = 1;
            }
        }
    }
}
