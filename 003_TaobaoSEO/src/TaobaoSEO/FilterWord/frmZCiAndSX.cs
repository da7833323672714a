using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using userLib;

namespace TaobaoSEO.FilterWord
{
    /// <summary>
    /// Picks noise words for one library: the ones saved for it (NoSXC tag '2', joined with "@+@",
    /// written by UFilterControl's 加入噪词库) and the user's general noise words (zaoci). OK leaves
    /// the ticked words in Arg.
    /// </summary>
    public partial class frmZCiAndSX : Form
    {
        private SQLiteDBHelper dbHelper = new SQLiteDBHelper(Application.StartupPath + "\\DB\\pagedata130722.db;Pooling=true;FailIfMissing=false");
        private string bbkuid;

        public List<string> Arg = new List<string>();

        public frmZCiAndSX(string bbkuid)
        {
            this.bbkuid = bbkuid;
            InitializeComponent();
        }

        private void frmZCiAndSX_Load(object sender, EventArgs e)
        {
            List<string> words = new List<string>();
            DataTable dt = dbHelper.ExecuteDataTable("select keyWord from NoSXC where bbkuid=@bbkuid and tag='2'", new SQLiteParameter[] { new SQLiteParameter("@bbkuid", bbkuid) });
            if (dt != null)
                foreach (DataRow row in dt.Rows)
                    words.AddRange(row["keyWord"].ToString().Split(new string[] { "@+@" }, StringSplitOptions.RemoveEmptyEntries));
            dt = dbHelper.ExecuteDataTable("select keyWord from zaoci where userName=@userName", new SQLiteParameter[] { new SQLiteParameter("@userName", UserSession.DataFolder) });
            if (dt != null)
                foreach (DataRow row in dt.Rows)
                    words.Add(row["keyWord"].ToString());
            foreach (string w in words)
            {
                string word = w.Trim();
                if (word != "" && !checkedListBox1.Items.Contains(word))
                    checkedListBox1.Items.Add(word);
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
                checkedListBox1.SetItemChecked(i, checkBox1.Checked);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Arg = new List<string>();
            foreach (object item in checkedListBox1.CheckedItems)
                Arg.Add(item.ToString());
            DialogResult = DialogResult.OK;
        }
    }
}
