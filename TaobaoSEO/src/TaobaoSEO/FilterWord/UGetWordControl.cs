using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using userLib;

namespace TaobaoSEO.FilterWord
{
    /// <summary>
    /// "取词": the item's attribute values, one per line, to edit and add to the item's word
    /// library (words.bbkuid). Opened by BabyWordEditor over its parent; 添加到词库 inserts the
    /// lines not yet in the library and raises CloseAndUpdateAction, 关闭 raises CloseAction.
    /// </summary>
    public partial class UGetWordControl : UserControl
    {
        public delegate void BtnClickHandle(object sender, MeEventArgs e);

        public event BtnClickHandle CloseAction;

        public event BtnClickHandle CloseAndUpdateAction;

        private SQLiteDBHelper dbHelper = new SQLiteDBHelper(Application.StartupPath + "\\DB\\pagedata130722.db;Pooling=true;FailIfMissing=false");
        private string bbkuid;

        public UGetWordControl(string text, string bbkuid)
        {
            InitializeComponent();
            this.Name = "uu";
            this.bbkuid = bbkuid;
            this.textBox1.Text = text;
        }

        /// <summary>
        /// Returns how many new words were written. Empty lines and words already in the library
        /// are skipped.
        /// </summary>
        public int SaveWords()
        {
            DataTable dt = dbHelper.ExecuteDataTable("select word from words where bbkuid=@bbkuid", new SQLiteParameter[] { new SQLiteParameter("@bbkuid", bbkuid) });
            List<string> known = new List<string>();
            if (dt != null)
                foreach (DataRow row in dt.Rows)
                    known.Add(row["word"].ToString());
            int added = 0;
            foreach (string line in textBox1.Text.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string word = line.Trim();
                if (word == "" || known.Contains(word))
                    continue;
                known.Add(word);
                dbHelper.ExecuteNonQuery("insert into words (word,bbkuid) values(@word,@bbkuid)", new SQLiteParameter[] { new SQLiteParameter("@word", word), new SQLiteParameter("@bbkuid", bbkuid) });
                added++;
            }
            return added;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int added = SaveWords();
            MessageBox.Show("一共添加 " + added + " 个关键词", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (CloseAndUpdateAction != null)
                CloseAndUpdateAction(this, new MeEventArgs(new string[] { bbkuid, added.ToString() }));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (CloseAction != null)
                CloseAction(this, new MeEventArgs(new string[] { bbkuid, null }));
        }
    }
}
