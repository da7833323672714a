using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using userLib;

namespace TaobaoSEO.FilterWord
{
    /// <summary>
    /// Picks must-contain words from the user's saved list (baohan, written by UFilterControl's
    /// 加入包含词库). OK leaves the ticked words in Arg, one per line. frmZCiAndSX is the same
    /// window over the noise words.
    /// </summary>
    public partial class frmZCi : Form
    {
        protected SQLiteDBHelper dbHelper = new SQLiteDBHelper(Application.StartupPath + "\\DB\\pagedata130722.db;Pooling=true;FailIfMissing=false");

        public string Arg = "";

        public frmZCi()
        {
            InitializeComponent();
        }

        protected frmZCi(string title) : this()
        {
            this.Text = title;
        }

        /// <summary>The saved words the window offers (each once, blanks left out).</summary>
        protected virtual List<string> SavedWords()
        {
            List<string> words = new List<string>();
            DataTable dt = dbHelper.ExecuteDataTable("select keyWord from baohan where userName=@userName", new SQLiteParameter[] { new SQLiteParameter("@userName", UserSession.DataFolder) });
            if (dt != null)
                foreach (DataRow row in dt.Rows)
                    words.Add(row["keyWord"].ToString());
            return words;
        }

        private void frmZCi_Load(object sender, EventArgs e)
        {
            foreach (string w in SavedWords())
            {
                string word = w.Trim();
                if (word != "" && !checkedListBox1.Items.Contains(word))
                    checkedListBox1.Items.Add(word);
            }
        }

        protected virtual void TakeChecked(List<string> words)
        {
            Arg = "";
            foreach (string word in words)
                Arg = Arg + word + "\r\n";
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
                checkedListBox1.SetItemChecked(i, checkBox1.Checked);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> words = new List<string>();
            foreach (object item in checkedListBox1.CheckedItems)
                words.Add(item.ToString());
            TakeChecked(words);
            DialogResult = DialogResult.OK;
        }
    }
}
