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
    /// library into words(word,ssrs,bbkuid) and raises CloseAndUpdateActionUT.
    /// </summary>
    public partial class UTyhGetWords : UserControl
    {
        public delegate void BtnClickHandle_UT(object sender, MeEventArgs e);

        public event BtnClickHandle_UT CloseActionUT;

        public event BtnClickHandle_UT CloseAndUpdateActionUT;

        private SQLiteDBHelper dbHelper = new SQLiteDBHelper(Application.StartupPath + "\\DB\\pagedata130722.db;Pooling=true;FailIfMissing=false");
        private DataTable words;
        private int bbkuid;

        public UTyhGetWords(DataTable dt, int bbkuid, string mode, string keyword)
        {
            InitializeComponent();
            this.Name = "ut";
            this.words = dt;
            this.bbkuid = bbkuid;
            this.label1.Text = (mode == "mofang" ? "魔方类目词" : "淘词") + "：" + keyword + "，共 " + dt.Rows.Count + " 个";
            this.dataGridView1.DataSource = dt;
        }

        private void UTyhGetWords_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
                dataGridView1.Rows[i].Cells[0].Value = true;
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
                if (!Convert.ToBoolean(dataGridView1.Rows[i].Cells[0].Value ?? false))
                    continue;
                DataRow row = ((DataRowView)dataGridView1.Rows[i].DataBoundItem).Row;
                string word = row["wl_GJC"].ToString().Trim();
                if (word == "" || known.Contains(word))
                    continue;
                known.Add(word);
                dbHelper.ExecuteNonQuery("insert into words (word,ssrs,bbkuid) values(@word,@ssrs,@bbkuid)", new SQLiteParameter[] { new SQLiteParameter("@word", word), new SQLiteParameter("@ssrs", row["wl_SSPeoples"].ToString()), new SQLiteParameter("@bbkuid", bbkuid) });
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
