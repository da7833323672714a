/*
 * Pulls ranked item statistics page by page on a background thread, parses them out of the raw
 * reply text with string splits, stores each page in a SQLite table and lists the items in
 * dgv_goods with downloaded thumbnails. The worker reaches every control through Invoke. Between
 * items it waits on eventWait, which the start button resets and sets to pause and resume. It
 * stops timer1 while it runs; once a search ends, timer1 counts down the interval from txttime and
 * then starts the next search. Clicking a row loads that item's traffic sources into dgv_info for
 * one or seven days. The filter button reloads stored rows for a picked date.
 */
using userLib;
using YingLuo.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AppGlobals;
using Records;
using TaobaoSEO.business;
using TaobaoSEO.winforms;
using Telerik.WinControls.UI;
using UserClassLibrary;
using WebAgent;

namespace TaobaoSEO.seedkeys
{
    public partial class FeeArea : UserControl
    {
        /// <summary>
        /// Shared by all instances. Zero means not logged in, and both radButton1_Click and
        /// radButton2_Click test for it. This class only reads it.
        /// </summary>
        public static int logintype = 0;
        /// <summary>
        /// 暂停
        /// </summary>
        private ManualResetEvent eventWait = new ManualResetEvent(true);

        /// <summary>
        /// 数据库操作
        /// </summary>
        private SQLiteDBHelper helper = new SQLiteDBHelper((Application.StartupPath + "\\DB\\pagedata130722.db;Pooling=true;FailIfMissing=false"));

        /// <summary>
        /// 下载图片保存路径
        /// </summary>
        private string imageSaveDr = AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\image";
        /// <summary>
        /// 当前主图绝对路径
        /// </summary>
        private string currentLocationImage = "";

        /// <summary>
        /// The item behind the last clicked row. comboBox1 changes rerun the traffic lookup for it,
        /// so the combo does nothing until a row has been clicked.
        /// </summary>
        private GoodsItem2 cla = null;

        /// <summary>
        /// Seconds counted by timer1 since the last search finished. SearchThread resets it to 0,
        /// and timer1_Tick compares it with the interval in minutes times 60.
        /// </summary>
        private int sumTime = 0;

        /// <summary>
        /// Start time of the latest search, shown in the countdown text of lb_next.
        /// </summary>
        private DateTime lastTime = new DateTime();

        /// <summary>
        /// These delegates wrap methods for Control.Invoke, so the worker thread reads and writes
        /// controls on the UI thread that owns them.
        /// </summary>
        private delegate string GetTerminalTypeHandler();
        private delegate void ShowTotalCountHandler(int nums);
        private delegate void ShowProgressHandler(int pagenum, int curnum, string txtname);
        private delegate void SetButtonOrLabelTextHandler(RadButton btn, Label lb, string txtbtn, string txtlb);
        private delegate void SaveImageHandler(string url, string bbid);
        private delegate void AddGoodsRowHandler(GoodsItem2 mt);
        private delegate void SetTimerRunningHandler(int flag);

        
        public FeeArea()
        {
            // Must run before Init, which sets widths and data sources on the controls created
            // here.
            InitializeComponent();
            this.Init();
        }

        private void Init()
        {
            //设置查询结果宽度
            this.dgv_goods.Columns[0].Width = 50;
            // The indices follow the nine designer columns in order: serial number, thumbnail,
            // title, visitors, views, amount, buyers, conversion rate and view icon.
            this.dgv_goods.Columns[1].Width = 70;
            this.dgv_goods.Columns[2].Width = 350;
            this.dgv_goods.Columns[3].Width = 50;
            this.dgv_goods.Columns[4].Width = 50;
            this.dgv_goods.Columns[5].Width = 50;
            this.dgv_goods.Columns[6].Width = 50;
            this.dgv_goods.Columns[7].Width = 50;
            this.dgv_goods.Columns[8].Width = 70;


           
            // Lookups later compare comboBox1.Text with these display texts, so renaming a label
            // changes which branch GetAdReportsToday takes.
            ArrayList alist = new ArrayList();
            alist.Add(new Item("最近一天", "1"));
            alist.Add(new Item("最近七天", "7"));
          
            // Binding the data source raises SelectedIndexChanged, and
            // comboBox1_SelectedIndexChanged ignores it because cla is still null.
            this.comboBox1.DataSource = alist;
            this.comboBox1.ValueMember = "Value";
            this.comboBox1.DisplayMember = "Text";
            //默认最近一天
            this.comboBox1.SelectedValue = "1";


            // The selected value becomes the device parameter of each ranking request: 0 for all
            // terminals, 1 for PC and 2 for wireless.
            ArrayList alist2 = new ArrayList();
            alist2.Add(new Item("所有终端", "0"));
            alist2.Add(new Item("pc端", "1"));
            alist2.Add(new Item("无线端", "2"));

            this.comboBox2.DataSource = alist2;
            this.comboBox2.ValueMember = "Value";
            this.comboBox2.DisplayMember = "Text";
            //默认pc端
            this.comboBox2.SelectedValue = "1";
        }

        /// <summary>
        /// Called only through Invoke from SearchThread, once per page, so switching the terminal
        /// mid-search affects only the later pages.
        /// </summary>
        private string GetDeviceType()
        {
            return this.comboBox2.SelectedValue.ToString();
        }
        private void DataDisplay(int count)
        {
            // AddGoodsInfo calls this after every page, so the "finished" text shows the running
            // row count each time and not only at the very end.
            this.lb_messages.Text = "查询完毕！共计查询数据" + count + "条";
        }

        private void ProcessBar(int pagenum, int curnum, string txtname)
        {
            // Here curnum is the position of the item's piece in the split reply, not a count of
            // items, and pagenum is the page number.
            this.lb_messages.Text = "当前正在查询:条" + curnum + "/" + pagenum + "页，查询宝贝-" + txtname;
        }

        private void ChangeForm(RadButton btn, Label lb, string txtbtn, string txtlb)
        {
            // Only one control is updated: the button when btn is non-null, otherwise the label.
            // SearchThread passes both, so there only radButton1 changes.
            if (btn != null)
            {
                btn.Text = txtbtn;
            }else
                lb.Text = txtlb;
        }


        /// <summary>
        /// 从远程网络中读取数据流，转换为图片格式
        /// </summary>
        /// <param name="Url">http://www.xxx.com/xx.jpg</param>
        /// <returns>Image</returns>
        public static Image GetImageSteram(string Url)
        {
            // Returns null for an empty URL, for a failed download or for bytes that are not an
            // image. Every exception is swallowed.
            Image img = null;
            // This raises the process-wide limit on connections per host for connections opened
            // after this point, and it is set again on every call.
            System.Net.ServicePointManager.DefaultConnectionLimit = 512;
            if (!string.IsNullOrEmpty(Url))
            {
                try
                {
                    HttpWebAgent webClient = new HttpWebAgent();
                    webClient.Url = Url;
                    byte[] contentReader = null ;
                    try
                    {
                        // A failure inside the agent leaves contentReader null, and the method
                        // then returns null.
                        contentReader = webClient.UploadData();
                    }
                    catch
                    { }
                    if (contentReader != null)
                    {
                        // The stream is left open because GDI+ needs the source stream for as long
                        // as the Image built from it is alive.
                        MemoryStream stream = new MemoryStream(contentReader);
                        img = Image.FromStream(stream);
                    }
                }
                catch { }
            }
            return img;
        }

       

        /// <summary>
        /// Worker body started by radButton1_Click and timer1_Tick. It fetches ranking pages 1
        /// through GlobalSettings.PageLimit and hands each page to AddGoodsInfo, then restarts the
        /// countdown and resets the button.
        /// </summary>
        private void SearchThread()
        {
            //创建文件夹
            if (!Directory.Exists(imageSaveDr)) Directory.CreateDirectory(imageSaveDr);
            // A flag of 0 stops timer1, so no countdown ticks and no second search starts while
            // this thread works.
            this.Invoke(new SetTimerRunningHandler(ChanageBtnText), 0);
            for (int i = 0; i < GlobalSettings.PageLimit; i++)
            {
                // The terminal is read on the UI thread for every page, because comboBox2 belongs
                // to that thread.
                string deviceType = (string)this.Invoke(new GetTerminalTypeHandler(GetDeviceType));
                // The request carries the page number i + 1 and the device value, and
                // GlobalSettings.DefaultText is passed along with it.
                string keyWord = UserSession.GetHtml("http://sycm.taobao.com/live/rank/getHotOfferRank.jsonp?callback=jQuery1102039228957127132824_1397199131229&page="+(i+1)+"&index=uv&device="+ deviceType + "&_=1397199131232", GlobalSettings.DefaultText, Encoding.UTF8);
                // Splitting on "auctionId" leaves a header piece at index 0 and one piece per
                // ranked item after it.
                string[] arrystr = keyWord.Split(new string[] { "auctionId" }, StringSplitOptions.RemoveEmptyEntries);
                // Paging ends early when a page holds no item pieces or its header contains the
                // error marker text. All remaining pages are then skipped.
                if ((arrystr.Length <= 1 || arrystr[0].IndexOf("系统出错") != -1))
                {
                    break;
                }
                else
                {
                    this.AddGoodsInfo(arrystr, i + 1);
                   
                }
            }
            // A flag of 1 starts timer1 again, so timer1_Tick resumes counting toward the next
            // automatic search.
            this.Invoke(new SetTimerRunningHandler(ChanageBtnText), 1);
            // ChangeForm ignores the label when a button is given, so only the button text returns
            // to the start state here.
            this.Invoke(new SetButtonOrLabelTextHandler(ChangeForm), new object[] { radButton1, lb_messages, "开始查询", "查询完毕，总共查询数据："+ this.dgv_goods.Rows.Count + "条！"});
            // Setting this to 0 makes the next countdown begin from a full interval; for example,
            // 30 minutes gives 1800 ticks.
            sumTime = 0;
        }

        /// <summary>
        /// 下载图片并保存
        /// </summary>
        /// <param name="url"></param>
        /// <param name="name"></param>
        private void GetImage(string url, string name)
        {
            try{
                // downnum counts retries after the first call. With at most three retries, each
                // URL is tried up to four times.
                int downnum = 0;
                // The file is named by item id, which is how SetGoodsInfoToResult and
                // SearchTbGoodsByDate find the thumbnail later.
                string imgLocation = imageSaveDr + "\\" + name + ".jpg";
                System.Drawing.Image image = GetImageSteram(url);
                while (image == null)
                {
                    if (downnum == 3) { break; }
                    image = GetImageSteram(url);
                    downnum++;
                }
                // If every attempt returns null, calling Save throws, and the empty catch ends the
                // method without writing a file.
                image.Save(imgLocation, System.Drawing.Imaging.ImageFormat.Jpeg);
            }catch
            { }
        }

        /// <summary>
        /// 将宝贝信息添加到数据表中
        /// </summary>
        /// <param name="adic"></param>
        /// <param name="pagenmum"></param>
        private void AddGoodsInfo(string[] adic, int pagenmum)
        {
            GoodsItem2 mt = null;
            // The column names and parameter names here line up one-to-one with pList, and serList
            // is filled in the same order, giving eleven values per item.
            string sql = "insert into t_tbgoods (title,imgurl,pcvisitor,pcviews,pcmoney,pcbuyer,pcrate,itemid,remark1,reamrk2,remark3) values(@title,@imgurl,@pcvisitor,@pcviews,@pcmoney,@pcbuyer,@pcrate,@itemid,@remark1,@reamrk2,@remark3)";
            List<List<string>> laList = new List<List<string>>();
            string[] pList = new string[] { "title", "imgurl", "pcvisitor", "pcviews", "pcmoney", "pcbuyer", "pcrate", "itemid", "remark1", "reamrk2", "remark3"};
            List<string> serList = null;
            if (adic != null && adic.Length > 0)
            {
                // Pieces without "itemModel", such as the header at index 0, are skipped, so the j
                // + 1 shown as progress can skip numbers.
                for (int j = 0; j < adic.Length; j++)
                {
                    if (adic[j].IndexOf("itemModel") != -1)
                    {
                        mt = new GoodsItem2();
                        serList = new List<string>();
                      
                        mt.title = GetStringByLable(adic[j], "title");
                        serList.Add(mt.title);

                        mt.imgurl = GetStringByLable(adic[j], "itemPicUrl");
                        // Every ".jpg" in the URL is rewritten; for example, a.jpg becomes
                        // a.jpg_70x70.jpg. The rewritten URL is both stored and downloaded.
                        mt.imgurl = mt.imgurl.Replace(".jpg", ".jpg_70x70.jpg");
                        serList.Add(mt.imgurl);
                        
                        mt.pcvisitor =ConvertHelper.GetInteger( GetStringByLable(adic[j], "uv"));
                        serList.Add(mt.pcvisitor.ToString());

                        mt.pcviews = ConvertHelper.GetInteger(GetStringByLable(adic[j], "pv"));
                        serList.Add(mt.pcviews.ToString());

                        // gmv is divided by 100; for example, 12345 becomes 123.45, which is
                        // stored as the text "123.45".
                        mt.pcmoney = ConvertHelper.GetDecimal(GetStringByLable(adic[j], "gmv"))/100;
                        serList.Add(mt.pcmoney.ToString("0.00"));

                        mt.pcbuyer = ConvertHelper.GetInteger(GetStringByLable(adic[j], "buyerCnt"));
                        serList.Add(mt.pcbuyer.ToString());

                        mt.pcrate = ConvertHelper.GetDecimal(GetStringByLable(adic[j], "payRate"));
                        serList.Add(mt.pcrate.ToString());

                        mt.itemid = GetStringByLable(adic[j], "itemId");
                        serList.Add(mt.itemid);

                        // remark1 is fixed at 0, and remark2 holds the full timestamp of this
                        // insert.
                        mt.remark1 = 0;
                        serList.Add(mt.remark1.ToString());

                        mt.remark2 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        serList.Add(mt.remark2.ToString());

                        // The short date follows the current culture. SearchTbGoodsByDate formats
                        // the picker date the same way, so both must run under the same culture to
                        // match.
                        mt.remark3 = DateTime.Now.ToShortDateString();
                        serList.Add(mt.remark3.ToString());

                        laList.Add(serList);
                        // The thumbnail is downloaded on this worker thread before the row is
                        // added, so the file already exists when SetGoodsInfoToResult looks for
                        // it.
                        this.GetImage(mt.imgurl, mt.itemid);
                        this.Invoke(new AddGoodsRowHandler(SetGoodsInfoToResult), new object[] { mt });
                        this.Invoke(new ShowProgressHandler(ProcessBar), new object[] { pagenmum, j + 1, mt.title });
                        // This is the pause point. After radButton1 resets eventWait, the worker
                        // finishes the current item and then blocks here until the event is set
                        // again.
                        this.eventWait.WaitOne();
                    }
                }
                //写入数据库
                helper.InsertMore(sql, laList, pList);
            }
            // This runs after every page, including pages with no item pieces, and reports how
            // many rows the grid holds so far.
            this.Invoke(new ShowTotalCountHandler(DataDisplay), new object[] { dgv_goods.Rows.Count});
        }

        private void SetGoodsInfoToResult(GoodsItem2 c)
        {
            // Runs on the UI thread through Invoke from AddGoodsInfo, once for each parsed item.
            currentLocationImage = c.imgurl;
            // The post-increment appends an empty row and returns the old count as its index; with
            // 3 rows, i is 3 and the serial shown is 4.
            int i = dgv_goods.RowCount++;
            this.dgv_goods.Rows[i].Cells[0].Value = i + 1;
            // When the thumbnail was not saved, the image cell stays empty.
            Image img = File.Exists(imageSaveDr + "\\" + c.itemid + ".jpg") ? Image.FromFile(imageSaveDr + "\\" + c.itemid + ".jpg") : null;
            this.dgv_goods.Rows[i].Height = 70;
            this.dgv_goods.Rows[i].Cells[1].Value = img;
            this.dgv_goods.Rows[i].Cells[2].Value = c.title;
            this.dgv_goods.Rows[i].Cells[3].Value = c.pcvisitor;
            this.dgv_goods.Rows[i].Cells[4].Value = c.pcviews;
            this.dgv_goods.Rows[i].Cells[5].Value = c.pcmoney.ToString("0.00");
            this.dgv_goods.Rows[i].Cells[6].Value = c.pcbuyer;
            this.dgv_goods.Rows[i].Cells[7].Value = c.pcrate;
            Image img2 = Image.FromFile(Application.StartupPath+"\\images\\select.png");
            this.dgv_goods.Rows[i].Cells[8].Value = img2;
            // The tag carries the whole item, so dgv_goods_CellClick can pass it to
            // GetAdReportsToday.
            this.dgv_goods.Rows[i].Tag = c;
        }

        /// <summary>
        /// 获取字符串
        /// </summary>
        /// <param name="ustr"></param>
        /// <param name="g"></param>
        /// <returns></returns>
        private string GetStringByLable(string ustr, string g)
        {
            string str = "";
            // The item piece is cut at commas, and the first comma piece that contains the label
            // anywhere in its text is the one read.
            string[] arr = ustr.Split(new char[] { ',' });
            if (arr != null && arr.Length > 0)
            {
                for (int j = 0; j < arr.Length; j++)
                {
                    // For labels other than title and itemPicUrl, the text between the first and
                    // second colon is returned; for example, "uv":42 gives 42.
                    if (arr[j].IndexOf(g) != -1)
                    {
                        if (g.Equals("title"))
                        {
                            // For a piece such as "itemModel":{"title":"Foo" the split yields
                            // itemModel, :{ and Foo, so index 2 holds the title.
                            str = arr[j].Split(new string[] { g + "\":\"", "\"" }, StringSplitOptions.RemoveEmptyEntries)[2];
                        }
                        else if (g.Equals("itemPicUrl"))
                        {
                            // For a piece such as "itemPicUrl":"x.jpg" the split leaves only
                            // x.jpg, at index 0.
                            str = arr[j].Split(new string[] { g + "\":\"", "\"" }, StringSplitOptions.RemoveEmptyEntries)[0];
                        }
                        else
                            str = arr[j].Split(':')[1].Replace(",", "");
                        break;
                    }
                }
            }
            // Returns an empty string when no piece contains the label.
            return str;
        }

        /// <summary>
        /// 获取最近一天的宝贝查看信息
        /// </summary>
        /// <param name="mt"></param>
        private void GetAdReportsToday(GoodsItem2 mt,string days)
        {
            // Until a session text exists, the lookup is refused with a message and dgv_info keeps
            // its old rows.
            if (GlobalSettings.DefaultText.Equals(""))
            {
                MessageBox.Show("请先登录，再查看相关数据！", "提醒！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                string url = "";
                // Old rows are cleared before the request, so a reply that yields nothing leaves
                // the grid empty.
                dgv_info.Rows.Clear();
                // The URL is chosen by the days argument, but the parsing below is chosen by
                // comboBox1.Text. Callers pass either "" or the combo text, so only the seven-day
                // option text selects this URL.
                if (days.Equals("最近七天"))
                {
                    // The token comes from GlobalSettings.GetSetting(), and the device is fixed to
                    // 1 whatever comboBox2 holds.
                    url = "http://sycm.taobao.com/itemeffectdetail/getItemFeature.json?t=314&sycmToken=" + GlobalSettings.GetSetting() + "&date=7&itemId=" + mt.itemid + "&device=1";

                }
                else
                    url = "http://sycm.taobao.com/goods/effect/itemEffectDetail.htm?spm=0.0.0.0.zJXtUH&sycmToken=" + GlobalSettings.GetSetting() + "&itemId=" + mt.itemid;

                string keyWord = UserSession.GetHtml(url, GlobalSettings.DefaultText, Encoding.UTF8);
                int i = 0;
                if (comboBox1.Text.Equals("最近一天"))
                {
                    // A reply without the keyword list (e.g. an expired session) leaves storeAll null.
                    string[] parts = keyWord.Split(new string[] { "keywords&quot;", "}]}" }, StringSplitOptions.None);
                    // Splitting on the keyword marker and on the closing "}]}" puts the source
                    // list at index 2 when the reply contains it.
                    string storeAll = parts.Length > 2 ? parts[2] : null;
                    //过滤关键词数据
                    if ((storeAll != null && storeAll.Length > 0))
                    {
                        // After the &quot; entities are stripped, each "createBuyerCnt" ends one
                        // source record. Piece 0 comes before the first record and is never read.
                        string[] arrStoreData = storeAll.Replace("&quot;", "").Split(new string[] { "createBuyerCnt" }, StringSplitOptions.RemoveEmptyEntries);
                        // Pieces 1 through 10 each add a row if they name a source and are not the
                        // item-effect entry. For example, x,name:Search,y:2,uv:42} gives Search
                        // from comma piece 1 and 42 from comma piece 3.
                        if ((arrStoreData.Length > 1) && arrStoreData[1].IndexOf("name") != -1 && arrStoreData[1].IndexOf("宝贝效果") == -1)
                        {
                            i = dgv_info.RowCount++;
                            this.dgv_info.Rows[i].Cells[0].Value = (arrStoreData[1].Split(',')[1]).Split(':')[1];
                            this.dgv_info.Rows[i].Cells[1].Value = arrStoreData[1].Split(',')[3].Split(':')[1].Replace("}", "").Replace("]", "");
                        }
                        if (arrStoreData.Length > 2 && arrStoreData[2].IndexOf("name") != -1 && arrStoreData[2].IndexOf("宝贝效果") == -1)
                        {
                            i = dgv_info.RowCount++;
                            this.dgv_info.Rows[i].Cells[0].Value = (arrStoreData[2].Split(',')[1]).Split(':')[1];
                            this.dgv_info.Rows[i].Cells[1].Value = arrStoreData[2].Split(',')[3].Split(':')[1].Replace("}", "").Replace("]", "");
                        }
                        if (arrStoreData.Length > 3 && arrStoreData[3].IndexOf("name") != -1 && arrStoreData[3].IndexOf("宝贝效果") == -1)
                        {
                            i = dgv_info.RowCount++;
                            this.dgv_info.Rows[i].Cells[0].Value = (arrStoreData[3].Split(',')[1]).Split(':')[1];
                            this.dgv_info.Rows[i].Cells[1].Value = arrStoreData[3].Split(',')[3].Split(':')[1].Replace("}", "").Replace("]", "");
                        }
                        if (arrStoreData.Length > 4 && arrStoreData[4].IndexOf("name") != -1 && arrStoreData[4].IndexOf("宝贝效果") == -1)
                        {
                            i = dgv_info.RowCount++;
                            this.dgv_info.Rows[i].Cells[0].Value = (arrStoreData[4].Split(',')[1]).Split(':')[1];
                            this.dgv_info.Rows[i].Cells[1].Value = arrStoreData[4].Split(',')[3].Split(':')[1].Replace("}", "").Replace("]", "");
                        }
                        if (arrStoreData.Length > 5 && arrStoreData[5].IndexOf("name") != -1 && arrStoreData[5].IndexOf("宝贝效果") == -1)
                        {
                            i = dgv_info.RowCount++;
                            this.dgv_info.Rows[i].Cells[0].Value = (arrStoreData[5].Split(',')[1]).Split(':')[1];
                            this.dgv_info.Rows[i].Cells[1].Value = arrStoreData[5].Split(',')[3].Split(':')[1].Replace("}", "").Replace("]", "");
                        }
                        if (arrStoreData.Length > 6 && arrStoreData.Length > 1 && arrStoreData[6].IndexOf("name") != -1 && arrStoreData[6].IndexOf("宝贝效果") == -1)
                        {
                            i = dgv_info.RowCount++;
                            this.dgv_info.Rows[i].Cells[0].Value = (arrStoreData[6].Split(',')[1]).Split(':')[1];
                            this.dgv_info.Rows[i].Cells[1].Value = arrStoreData[6].Split(',')[3].Split(':')[1].Replace("}", "").Replace("]", "");
                        }
                        if (arrStoreData.Length > 7 && arrStoreData[7].IndexOf("name") != -1 && arrStoreData[7].IndexOf("宝贝效果") == -1)
                        {
                            i = dgv_info.RowCount++;
                            this.dgv_info.Rows[i].Cells[0].Value = (arrStoreData[7].Split(',')[1]).Split(':')[1];
                            this.dgv_info.Rows[i].Cells[1].Value = arrStoreData[7].Split(',')[3].Split(':')[1].Replace("}", "").Replace("]", "");
                        }
                        if (arrStoreData.Length > 8 && arrStoreData[8].IndexOf("name") != -1 && arrStoreData[8].IndexOf("宝贝效果") == -1)
                        {
                            i = dgv_info.RowCount++;
                            this.dgv_info.Rows[i].Cells[0].Value = (arrStoreData[8].Split(',')[1]).Split(':')[1];
                            this.dgv_info.Rows[i].Cells[1].Value = arrStoreData[8].Split(',')[3].Split(':')[1].Replace("}", "").Replace("]", "");
                        }
                        if (arrStoreData.Length > 9 && arrStoreData[9].IndexOf("name") != -1 && arrStoreData[9].IndexOf("宝贝效果") == -1)
                        {
                            i = dgv_info.RowCount++;
                            this.dgv_info.Rows[i].Cells[0].Value = (arrStoreData[9].Split(',')[1]).Split(':')[1];
                            this.dgv_info.Rows[i].Cells[1].Value = arrStoreData[9].Split(',')[3].Split(':')[1].Replace("}", "").Replace("]", "");
                        }
                        if (arrStoreData.Length > 10 && arrStoreData[10].IndexOf("name") != -1 && arrStoreData[10].IndexOf("宝贝效果") == -1)
                        {
                            i = dgv_info.RowCount++;
                            this.dgv_info.Rows[i].Cells[0].Value = (arrStoreData[10].Split(',')[1]).Split(':')[1];
                            this.dgv_info.Rows[i].Cells[1].Value = arrStoreData[10].Split(',')[3].Split(':')[1].Replace("}", "").Replace("]", "");
                        }

                    }
                }
                else
                {
                    // In the seven-day reply the record list sits at index 1 after splitting on
                    // "conten" and "toItems". If that index is missing, storeAll is empty and no
                    // rows are added.
                    string[] parts = keyWord.Split(new string[] { "conten", "toItems" }, StringSplitOptions.RemoveEmptyEntries);
                    string storeAll = parts.Length > 1 ? parts[1] : "";
                    //过滤关键词数据
                    string[] arrStoreData = storeAll.Split(new string[] { "createBuyerCnt" }, StringSplitOptions.RemoveEmptyEntries);
                    // Piece k is used only when piece k + 1 exists, so the text after the final
                    // "createBuyerCnt" is never read and at most nine rows come from pieces 0 to
                    // 8.
                    if ((arrStoreData.Length > 1) && arrStoreData[0].IndexOf("name") != -1)
                    {
                        i = dgv_info.RowCount++;
                        // For example, after "name" the text ":"Search","x":1,"uv":42 splits at
                        // commas. The first part, with quotes removed and the leading colon
                        // trimmed, gives Search, and the third part after its colon gives 42.
                        this.dgv_info.Rows[i].Cells[0].Value = (arrStoreData[0].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(',')[0]).Replace("\"", "").TrimStart(':');
                        this.dgv_info.Rows[i].Cells[1].Value = arrStoreData[0].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(',')[2].Split(':')[1].Replace("}", "").Replace("]", "");
                    }
                    if (arrStoreData.Length > 2 && arrStoreData[1].IndexOf("name") != -1)
                    {
                        i = dgv_info.RowCount++;
                        this.dgv_info.Rows[i].Cells[0].Value = (arrStoreData[1].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(',')[0]).Replace("\"", "").TrimStart(':');
                        this.dgv_info.Rows[i].Cells[1].Value = arrStoreData[1].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(',')[2].Split(':')[1].Replace("}", "").Replace("]", "");
                    }
                    if (arrStoreData.Length > 3 && arrStoreData[2].IndexOf("name") != -1)
                    {
                        i = dgv_info.RowCount++;
                        this.dgv_info.Rows[i].Cells[0].Value = (arrStoreData[2].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(',')[0]).Replace("\"", "").TrimStart(':');
                        this.dgv_info.Rows[i].Cells[1].Value = arrStoreData[2].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(',')[2].Split(':')[1].Replace("}", "").Replace("]", "");
                    }
                    if (arrStoreData.Length > 4 && arrStoreData[3].IndexOf("name") != -1)
                    {
                        i = dgv_info.RowCount++;
                        this.dgv_info.Rows[i].Cells[0].Value = (arrStoreData[3].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(',')[0]).Replace("\"", "").TrimStart(':');
                        this.dgv_info.Rows[i].Cells[1].Value = arrStoreData[3].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(',')[2].Split(':')[1].Replace("}", "").Replace("]", "");
                    }
                    if (arrStoreData.Length > 5 && arrStoreData[4].IndexOf("name") != -1)
                    {
                        i = dgv_info.RowCount++;
                        this.dgv_info.Rows[i].Cells[0].Value = (arrStoreData[4].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(',')[0]).Replace("\"", "").TrimStart(':');
                        this.dgv_info.Rows[i].Cells[1].Value = arrStoreData[4].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(',')[2].Split(':')[1].Replace("}", "").Replace("]", "");
                    }
                    if (arrStoreData.Length > 6 && arrStoreData[5].IndexOf("name") != -1)
                    {
                        i = dgv_info.RowCount++;
                        this.dgv_info.Rows[i].Cells[0].Value = (arrStoreData[5].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(',')[0]).Replace("\"", "").TrimStart(':');
                        this.dgv_info.Rows[i].Cells[1].Value = arrStoreData[5].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(',')[2].Split(':')[1].Replace("}", "").Replace("]", "");
                    }
                    if (arrStoreData.Length > 7 && arrStoreData[6].IndexOf("name") != -1)
                    {
                        i = dgv_info.RowCount++;
                        this.dgv_info.Rows[i].Cells[0].Value = (arrStoreData[6].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(',')[0]).Replace("\"", "").TrimStart(':');
                        this.dgv_info.Rows[i].Cells[1].Value = arrStoreData[6].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(',')[2].Split(':')[1].Replace("}", "").Replace("]", "");
                    }
                    if (arrStoreData.Length > 8 && arrStoreData[7].IndexOf("name") != -1)
                    {
                        i = dgv_info.RowCount++;
                        this.dgv_info.Rows[i].Cells[0].Value = (arrStoreData[7].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(',')[0]).Replace("\"", "").TrimStart(':');
                        this.dgv_info.Rows[i].Cells[1].Value = arrStoreData[7].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(',')[2].Split(':')[1].Replace("}", "").Replace("]", "");
                    }
                    if (arrStoreData.Length > 9 && arrStoreData[8].IndexOf("name") != -1)
                    {
                        i = dgv_info.RowCount++;
                        this.dgv_info.Rows[i].Cells[0].Value = (arrStoreData[8].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(',')[0]).Replace("\"", "").TrimStart(':');
                        this.dgv_info.Rows[i].Cells[1].Value = arrStoreData[8].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(',')[2].Split(':')[1].Replace("}", "").Replace("]", "");
                    }
                    if (arrStoreData.Length > 10 && arrStoreData[9].IndexOf("name") != -1)
                    {
                        i = dgv_info.RowCount++;
                        this.dgv_info.Rows[i].Cells[0].Value = (arrStoreData[9].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(',')[0]).Replace("\"", "").TrimStart(':');
                        this.dgv_info.Rows[i].Cells[1].Value = arrStoreData[9].Split(new string[] { "name" }, StringSplitOptions.None)[1].Split(',')[2].Split(':')[1].Replace("}", "").Replace("]", "");
                    }
                }
            }
        }


        /// <summary>
        /// Reloads dgv_info for the current item when the period changes. Passing "" for one day
        /// still selects the one-day URL.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cla != null)
            {
                if (comboBox1.Text.Equals("最近一天"))
                    this.GetAdReportsToday(cla, "");
                else
                    this.GetAdReportsToday(cla, comboBox1.Text);
            }
        }

        /// <summary>
        /// The button text is the state. The start text launches SearchThread, the pause text
        /// resets eventWait and the continue text sets it. These literals must match what
        /// SearchThread and timer1_Tick write.
        /// </summary>
        private void radButton1_Click(object sender, EventArgs e)
        {
            //判断用户是否登陆
            if (logintype.Equals(0))
            {
                MessageBox.Show("请先登录再查询数据！", "提醒！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            if (this.radButton1.Text.Equals("开始查询"))
            {
                this.lastTime = DateTime.Now;
                this.radButton1.Text = "暂停";
                // The grid is cleared before the worker starts, so the serial numbers in the new
                // search begin at 1.
                this.dgv_goods.Rows.Clear();
                Thread th = new Thread(new ThreadStart(this.SearchThread));
                // As a background thread, the worker does not keep the process alive after the
                // window closes.
                th.IsBackground = true;
                th.Start();
            }
            else     
            {
                if (this.radButton1.Text.Equals("暂停"))
                {
                    this.radButton1.Text = "继续";
                    eventWait.Reset();
                }
                else
                {
                    this.radButton1.Text = "暂停";
                    eventWait.Set();
                }
            }
        }

        private void radButton2_Click(object sender, EventArgs e)
        {
            //判断用户是否登陆
            if (logintype.Equals(0))
            {
                // The dialog is modal. The button reads as logged in once the dialog closes,
                // whatever happened inside it, and logintype is not changed here.
                ShengYJLoad login = new ShengYJLoad();
                login.ShowDialog();
                this.radButton2.Text = "已登录";
            }
            else
                MessageBox.Show("已经登录，请不要重新登陆！", "提醒！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            
        }

        private void dgv_goods_CreateRow(object sender, GridViewCreateRowEventArgs e)
        {
           
        }

        private void dgv_goods_Click(object sender, EventArgs e)
        {
        }

        private void dgv_goods_CellClick(object sender, GridViewCellEventArgs e)
        {
            // A click on any cell of a data row selects that row's item. Both branches pass
            // comboBox1.Text, so the seven-day URL is used only when the seven-day option is
            // selected.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                this.cla = (GoodsItem2)this.dgv_goods.Rows[e.RowIndex].Tag;
                if (comboBox1.Text.Equals("最近一天"))
                {
                    this.GetAdReportsToday(cla, comboBox1.Text);
                }
                else
                {
                    this.GetAdReportsToday(cla, comboBox1.Text);
                }
            }
        }

        /// <summary>
        /// 定时统计时间
        /// </summary>
        /// <param name="flag"></param>
        private void ChanageBtnText(int flag)
        {
            // A flag of 1 starts timer1 and any other value stops it. The designer sets the tick
            // interval to 1000 ms, so each tick is one second.
            if (flag.Equals(1))
                this.timer1.Start();
            else
                this.timer1.Stop();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // If the interval reads as zero or less, the tick does nothing and sumTime stays where
            // it is.
            if (ConvertHelper.GetInteger(this.txttime.Text) <= 0) return;
            sumTime++;
            // With a 30-minute interval and sumTime 75, 1800 - 75 = 1725 seconds remain, shown as
            // 28 minutes 45 seconds.
            this.lb_next.Text = "温馨提示：距下次统计时间还有" + (ConvertHelper.GetInteger(this.txttime.Text) * 60 - this.sumTime)/60 + "分" + (ConvertHelper.GetInteger(this.txttime.Text) * 60 - this.sumTime)%60 + "秒,上次统计时间："+this.lastTime.ToString("yyyy-MM-dd: HH:mm:ss");
            // A new search starts when sumTime reaches a multiple of the interval in seconds, for
            // example 1800 for 30 minutes. SearchThread then stops this timer and resets sumTime
            // when it finishes.
            if ((this.sumTime % (ConvertHelper.GetInteger(this.txttime.Text) * 60)) == 0)
            {
                // The pause text is set here the same way as a manual start, so radButton1 can
                // pause this run.
                this.radButton1.Text = "暂停";
                this.lastTime = DateTime.Now;
                this.dgv_goods.Rows.Clear();
                Thread th = new Thread(new ThreadStart(this.SearchThread));
                th.IsBackground = true;
                th.Start();
            }
        }

        private void txttime_KeyPress(object sender, KeyPressEventArgs e)
        {
            int key = e.KeyChar;
            // Only the digits 0 to 9 (codes 48 to 57) and backspace (8) pass; marking any other
            // key as handled discards it.
            if (!((key>=48&&key<=57)||key==8))
            {
                e.Handled = true;
            }
            // KeyPress fires before the key is applied, so this tests the text as it stood before
            // this keystroke. A value of zero or less shows the message and empties the box.
            if (ConvertHelper.GetInteger(this.txttime.Text) <= 0)
            {
                MessageBox.Show("输入的时间间隔错误，请输入正整数！", "提醒！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                this.txttime.Text = "";
            }
        }

        private void radButton3_Click(object sender, EventArgs e)
        {
            // Replaces the grid with stored rows for the picked date, without any network request.
            this.dgv_goods.Rows.Clear();
            this.SearchTbGoodsByDate();
        }

        private void SearchTbGoodsByDate()
        {
            // This matches the remark3 value written by AddGoodsInfo, so every search saved on
            // that day appears, including repeats of the same item.
            DataTable dt = this.helper.ExecuteDataTable("select * from t_tbgoods where remark3=@remark3", new SQLiteParameter[] { new SQLiteParameter("@remark3", dateTimePicker1.Value.ToShortDateString()) });
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int index = this.dgv_goods.RowCount++;
                currentLocationImage= dt.Rows[i]["imgurl"].ToString();
                this.dgv_goods.Rows[index].Cells[0].Value = index + 1;
                // The thumbnail is looked up in the image folder by item id and stays null if it
                // was never saved.
                Image img = File.Exists(imageSaveDr + "\\" + dt.Rows[i]["itemid"].ToString() + ".jpg") ? Image.FromFile(imageSaveDr + "\\" + dt.Rows[i]["itemid"].ToString() + ".jpg") : null;
                this.dgv_goods.Rows[index].Height = 70;
                this.dgv_goods.Rows[index].Cells[1].Value = img;
                this.dgv_goods.Rows[index].Cells[2].Value = dt.Rows[i]["title"].ToString();
                this.dgv_goods.Rows[index].Cells[3].Value = dt.Rows[i]["pcvisitor"].ToString();
                this.dgv_goods.Rows[index].Cells[4].Value = dt.Rows[i]["pcviews"].ToString();
                this.dgv_goods.Rows[index].Cells[5].Value = ConvertHelper.GetDecimal(dt.Rows[i]["pcmoney"]).ToString("0.00");
                this.dgv_goods.Rows[index].Cells[6].Value = dt.Rows[i]["pcbuyer"].ToString();
                this.dgv_goods.Rows[index].Cells[7].Value = dt.Rows[i]["pcrate"].ToString();
                Image img2 = Image.FromFile(Application.StartupPath+"\\images\\select.png");
                this.dgv_goods.Rows[index].Cells[8].Value = img2;
                // The tag holds only itemid, which is the only field GetAdReportsToday reads, so
                // clicking these rows still loads their traffic sources.
                GoodsItem2 mt = new GoodsItem2();
                mt.itemid = dt.Rows[i]["itemid"].ToString();
                this.dgv_goods.Rows[index].Tag = mt;
            }
           
        }

        private void dgv_goods_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
        }

    }
}
