/*
 * Shows the common words stored in the SQLite table commonCK, both the rows for the current
 * UserSession.DataFolder and the rows with no userName, as userWords tiles in panel1, and lets the
 * user search, insert and delete them. Every refresh follows the same order. ClearTiles empties
 * the panel, a background thread runs LoadData or fillList, and addMachineList hands each tile to
 * the UI thread with Invoke. loadThread holds the most recently started loader, and tiles from any
 * older loader are disposed instead of added, so overlapping refreshes never mix their results.
 * Tile positions depend on the panel width, so a resize rebuilds the whole list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using userLib;

namespace TaobaoSEO.FilterWord
{
    public partial class UCommonControl : UserControl
    {
        public UCommonControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting this only changes which panel the tile code reads and writes; it does not add
        /// the new panel to this control's Controls.
        /// </summary>
        public Panel ContentPanel
        {
            get { return panel1; }
            set { panel1 = value; }
        }

        /// <summary>
        /// With FailIfMissing=false, System.Data.SQLite creates the database file when it does not
        /// exist instead of failing to open.
        /// </summary>
        SQLiteDBHelper sqlite_helper = new SQLiteDBHelper(Application.StartupPath + @"\DB\pagedata130722.db;Pooling=true;FailIfMissing=false");
        /// <summary>
        /// An empty box reloads the full list; otherwise the query runs on the UI thread and only
        /// tile building moves to a background thread.
        /// </summary>
        private void radButton1_Click(object sender, EventArgs e)
        {
            // Clearing first lets addMachineList lay out the results starting from an empty panel
            // at 0,0.
            ClearTiles();
            if (radTextBox1.Text.Trim() == "")
            {
                Thread t = new Thread(LoadData);
                t.IsBackground = true;
                // Recording the thread before Start marks it as current, so pending tiles from any
                // earlier loader are discarded by the check in addMachineList.
                loadThread = t;
                t.Start();
                return;
            }
            System.Data.DataTable dt = null;
            string sql = "";
            System.Data.SQLite.SQLiteParameter[] sqlitepara = null;
            if (checkBox1.Checked)
            {
                sql = "select id,keyWord from commonCK where keyWord like @keyWord and (userName=@userName or userName is null) order by id desc";
                // Fuzzy search wraps the text in % for LIKE, so "abc" also matches "xabcx"; the
                // exact branch below needs the whole keyword to match.
                sqlitepara = new System.Data.SQLite.SQLiteParameter[] { new System.Data.SQLite.SQLiteParameter("@keyWord", "%" + radTextBox1.Text.Trim() + "%"), new System.Data.SQLite.SQLiteParameter("@userName", UserSession.DataFolder) };
            }
            else
            {
                sql = "select id,keyWord from commonCK where keyWord=@keyWord and (userName=@userName  or userName is null) order by id desc";
                sqlitepara = new System.Data.SQLite.SQLiteParameter[] { new System.Data.SQLite.SQLiteParameter("@keyWord", radTextBox1.Text.Trim()), new System.Data.SQLite.SQLiteParameter("@userName", UserSession.DataFolder) };
            }
            
            dt = sqlite_helper.ExecuteDataTable(sql, sqlitepara);
            Thread th = new Thread(new ParameterizedThreadStart(fillList));
            th.IsBackground = true;
            loadThread = th;
            th.Start(dt);
        }

        private void radButton2_Click(object sender, EventArgs e)//插入
        {
            if (radTextBox1.Text.Trim() == "")
            {
                MessageBox.Show("请填写待插入的词汇", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string[] infos = radTextBox1.Text.Trim().Split(new string[] { "@" }, StringSplitOptions.RemoveEmptyEntries);
            System.Collections.Generic.List<string> filterWords = new List<string>();
            // Existing words are read once before the loop, so words inserted by this loop are not
            // in dt_userCK; repeats within the same input are caught only by filterWords.
            DataTable dt_userCK = sqlite_helper.ExecuteDataTable("select id,keyWord from commonCK where userName=@userName or userName is null", new System.Data.SQLite.SQLiteParameter[] { new System.Data.SQLite.SQLiteParameter("@userName", UserSession.DataFolder) });
            for (int i = 0; i < infos.Length; i++)
            {
                if (filterWords.Contains(infos[i]))
                    continue;
                filterWords.Add(infos[i]);
                // If the lookup returned no table, the word is skipped rather than inserted.
                if (dt_userCK == null)
                    continue;
                // Single quotes are doubled so the word forms a valid DataTable filter literal,
                // for example it's becomes 'it''s'.
                if (dt_userCK.Select("keyWord='" + infos[i].Replace("'", "''") + "'").Length > 0)
                    continue;
                string str = "";
                System.Data.SQLite.SQLiteParameter[] sqlitepara = new System.Data.SQLite.SQLiteParameter[] { new System.Data.SQLite.SQLiteParameter("@keyWord", infos[i]), new System.Data.SQLite.SQLiteParameter("@userName", UserSession.DataFolder) };
                str = "INSERT INTO commonCK (keyWord,userName) values (@keyWord,@userName)";
                sqlite_helper.ExecuteNonQuery(str, sqlitepara);
            }

          
            // This message appears even when every word was skipped and nothing was inserted.
            MessageBox.Show("插入成功", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            ClearTiles();
            Thread th = new Thread(LoadData);
            th.IsBackground = true;
            loadThread = th;
            th.Start();
            
        }

        /// <summary>
        /// The cast assumes panel1 holds only userWords tiles; any other control would throw here.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < panel1.Controls.Count; i++)
            {
                ((userWords)panel1.Controls[i]).bChecked = checkBox2.Checked;
            }
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
              for (int i = 0; i < panel1.Controls.Count; i++)
                {
                    ((userWords)panel1.Controls[i]).bChecked = !((userWords)panel1.Controls[i]).bChecked;
                }
        }

        /// <summary>
        /// uw.Name is used as the row id; an exception from one delete is swallowed so the
        /// remaining checked tiles are still processed.
        /// </summary>
        private void radButton3_Click(object sender, EventArgs e)//删除
        {
            bool dele = false;
            for (int i = 0; i < panel1.Controls.Count; i++)
            {
                userWords uw = panel1.Controls[i] as userWords;
                if (uw != null)
                {
                    if (uw.bChecked)
                    {
                        // dele only records that a tile was checked, so the success message
                        // appears whenever at least one tile was selected.
                        dele = true;
                        try
                        {
                            sqlite_helper.ExecuteNonQuery("delete from commonck where id=@id", new System.Data.SQLite.SQLiteParameter[] { new System.Data.SQLite.SQLiteParameter("@id", uw.Name) });
                        }
                        catch
                        {
                        }
                    }
                }
            }
            if (dele)
            {
                MessageBox.Show("删除成功", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ClearTiles();
                Thread th = new Thread(LoadData);
                th.IsBackground = true;
                loadThread = th;
                th.Start();
   
            }
            else
            {
                MessageBox.Show("请选择要删除的词汇！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
               
            }
        }

        private void UCommonControl_Load(object sender, EventArgs e)
        {
            Thread th = new Thread(LoadData);
            th.IsBackground = true;
            loadThread = th;
            th.Start();

        }

        /// <summary>
        /// This is written on the UI thread by every refresh and read inside the Invoke delegate,
        /// also on the UI thread, so the staleness check sees the latest assignment.
        /// </summary>
        private Thread loadThread;
        private void LoadData()
        {
            Thread.Sleep(20);
            System.Data.DataTable dt = sqlite_helper.ExecuteDataTable("select id,keyWord from commonCK where userName=@userName or userName is null order by id desc", new System.Data.SQLite.SQLiteParameter[] { new System.Data.SQLite.SQLiteParameter("@userName", UserSession.DataFolder) });
            // A null table produces no tiles and leaves the panel empty.
            if (dt != null)
                fillList(dt);
        }
         
        private void addMachineList(int i, string title, string id)
        {
            UserControl MachineInfo = null;
            MachineInfo = new userWords(title, id);
            ((userWords)MachineInfo).ClickDele += new userWords.BtnClickHandle(machineList_ClickDele);
            // The loader is captured here because inside the Invoke delegate Thread.CurrentThread
            // is the UI thread.
            Thread loader = Thread.CurrentThread;
            // Position is computed and the tile added on the UI thread, so the Controls list read
            // here is up to date.
            this.Invoke((MethodInvoker)delegate
            {
                // A newer refresh has started since this loader began, so this tile belongs to an
                // outdated list and is dropped.
                if (loader != loadThread)
                {
                    MachineInfo.Dispose();
                    return;
                }
                int count = panel1.Controls.Count;
                int X = 0;
                int Y = 0;
                // Example: if the last tile's Right is 300, X becomes 310; if 310 plus the tile
                // width plus 25 exceeds the panel width, the tile wraps to X=0 at the last tile's
                // Top plus 60.
                if (this.panel1.Controls.Count != 0)
                {
                    X = panel1.Controls[count - 1].Right + 10;
                    Y = panel1.Controls[count - 1].Top;
                    if (X + MachineInfo.Width + 25 > this.panel1.Width)
                    {
                        Y += 60;
                        X = 0;
                    }
                }
                MachineInfo.Location = new Point(X, Y);
                AddControl(MachineInfo);
                MachineInfo.Select();
            });
        }
        void AddControl(UserControl userControl)
        {
            this.panel1.Controls.Add(userControl);
        }

        /// <summary>
        /// Copying the tiles and then clearing empties the panel at once, so new tiles are laid out
        /// from scratch; disposal is posted with BeginInvoke to run after the current handler
        /// returns.
        /// </summary>
        private void ClearTiles()
        {
            Control[] tiles = new Control[panel1.Controls.Count];
            panel1.Controls.CopyTo(tiles, 0);
            panel1.Controls.Clear();
            this.BeginInvoke((MethodInvoker)delegate
            {
                foreach (Control c in tiles)
                    c.Dispose();
            });
        }

        /// <summary>
        /// Called when a tile raises ClickDele; e.arg is used as the row id, and after the delete
        /// the whole list is reloaded.
        /// </summary>
        void machineList_ClickDele(object sender, MEventArgs e)
        {
            sqlite_helper.ExecuteNonQuery("delete from commonck where id=@id", new System.Data.SQLite.SQLiteParameter[] { new System.Data.SQLite.SQLiteParameter("@id", e.arg) });
            ClearTiles();
            Thread th = new Thread(LoadData);
            th.IsBackground = true;
            loadThread = th;
            th.Start();
        }
        /// <summary>
        /// Runs on the loader thread; each row becomes one tile, in the order the query returned
        /// them.
        /// </summary>
        private void fillList(object  obj)
        {
            DataTable dtResult = (DataTable)obj;
            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                addMachineList(i, dtResult.Rows[i]["keyWord"].ToString(), dtResult.Rows[i]["id"].ToString());
                
            }
        }

        /// <summary>
        /// The tiles are rebuilt only when some exist, because their wrap positions were computed
        /// for the old panel width.
        /// </summary>
        private void UCommonControl_Resize(object sender, EventArgs e)
        {
            if (this.panel1.Controls.Count != 0)
            {
                ClearTiles();
                Thread th = new Thread(LoadData);
                th.IsBackground = true;
                loadThread = th;
                th.Start();
            }
        }


    }
}
