using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using userLib;

namespace TaobaoSEO.FilterWord
{
    /// <summary>
    /// "推词": the keywords handed over from the 魔方 (mode "mofang") or 淘词 ("taoci") view, to
    /// add to the golden-keyword library (the 'admin' bbCK row, shown by UTyhjcControl). The
    /// table has the wl_* columns; 加入黄金关键词分析 inserts the ticked rows not yet in the
    /// library into words(word,ssrs,bbkuid) and raises CloseAndUpdateActionUT. The grid is unbound
    /// (0 序号, 1 选择, 2-10 the wl_* figures): 删除选中 takes the ticked rows out as one pass, and
    /// 恢复 opens frmReback over the passes, which puts chosen rows back into these cells.
    /// </summary>
    public partial class UTyhGetWords : UserControl
    {
        public delegate void BtnClickHandle_UT(object sender, MeEventArgs e);

        public event BtnClickHandle_UT CloseActionUT;

        public event BtnClickHandle_UT CloseAndUpdateActionUT;

        private SQLiteDBHelper dbHelper = new SQLiteDBHelper(Application.StartupPath + "\\DB\\pagedata130722.db;Pooling=true;FailIfMissing=false");
        private static readonly string[] Fields = { "wl_GJC", "wl_SSPeoples", "wl_SsTimes", "wl_DjTimes", "wl_SCDJTimes", "wl_DJL", "wl_BBCounts", "wl_ZHL", "wl_ZTC" };
        private int bbkuid;
        private string caption;
        private List<List<RowArg>> deletedRows = new List<List<RowArg>>();

        public UTyhGetWords(DataTable dt, int bbkuid, string mode, string keyword)
        {
            InitializeComponent();
            this.Name = "ut";
            this.bbkuid = bbkuid;
            this.caption = (mode == "mofang" ? "魔方类目词" : "淘词") + "：" + keyword;
            foreach (DataRow row in dt.Rows)
            {
                int i = dataGridView1.Rows.Add();
                dataGridView1.Rows[i].Cells[0].Value = i + 1;
                for (int c = 0; c < Fields.Length; c++)
                    dataGridView1.Rows[i].Cells[c + 2].Value = row[Fields[c]].ToString();
            }
            ShowCount();
        }

        /// <summary>"…，共 N 个": frmReback adds one to the middle number for each row it restores.</summary>
        private void ShowCount()
        {
            this.label1.Text = caption + "，共 " + dataGridView1.Rows.Count + " 个";
        }

        private void UTyhGetWords_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
                dataGridView1.Rows[i].Cells[1].Value = true;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            List<RowArg> pass = new List<RowArg>();
            List<DataGridViewRow> ticked = new List<DataGridViewRow>();
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                if (!Convert.ToBoolean(r.Cells[1].Value ?? false))
                    continue;
                ticked.Add(r);
                string[] v = new string[Fields.Length];
                for (int c = 0; c < v.Length; c++)
                    v[c] = Convert.ToString(r.Cells[c + 2].Value);
                pass.Add(new RowArg(v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8]));
            }
            if (pass.Count == 0)
                return;
            foreach (DataGridViewRow r in ticked)
                dataGridView1.Rows.Remove(r);
            deletedRows.Add(pass);
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
                dataGridView1.Rows[i].Cells[0].Value = i + 1;
            ShowCount();
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            new frmReback(deletedRows, dataGridView1, label1).ShowDialog();
        }

        /// <summary>
        /// Returns how many words were added; ticked words already in the library are skipped.
        /// </summary>
        public int SaveWords()
        {
            dataGridView1.EndEdit();
            DataTable dt = dbHelper.ExecuteDataTable("select word from words where bbkuid=@bbkuid", new SQLiteParameter[] { new SQLiteParameter("@bbkuid", bbkuid) });
            List<string> known = new List<string>();
            if (dt != null)
                foreach (DataRow row in dt.Rows)
                    known.Add(row["word"].ToString());
            int added = 0;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                DataGridViewCellCollection cells = dataGridView1.Rows[i].Cells;
                if (!Convert.ToBoolean(cells[1].Value ?? false))
                    continue;
                string word = Convert.ToString(cells[2].Value).Trim();
                if (word == "" || known.Contains(word))
                    continue;
                known.Add(word);
                dbHelper.ExecuteNonQuery("insert into words (word,ssrs,bbkuid) values(@word,@ssrs,@bbkuid)", new SQLiteParameter[] { new SQLiteParameter("@word", word), new SQLiteParameter("@ssrs", Convert.ToString(cells[3].Value)), new SQLiteParameter("@bbkuid", bbkuid) });
                added++;
            }
            return added;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int added = SaveWords();
            MessageBox.Show("已加入黄金关键词分析 " + added + " 个关键词", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (CloseAndUpdateActionUT != null)
                CloseAndUpdateActionUT(this, new MeEventArgs(new string[] { bbkuid.ToString(), added.ToString() }));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (CloseActionUT != null)
                CloseActionUT(this, new MeEventArgs(new string[] { bbkuid.ToString(), null }));
        }
    }
}
