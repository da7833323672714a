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
    /// 加入包含词库). OK leaves the ticked words in Arg, one per line.
    /// </summary>
    public partial class frmZCi : Form
    {
        private SQLiteDBHelper dbHelper = new SQLiteDBHelper(Application.StartupPath + "\\DB\\pagedata130722.db;Pooling=true;FailIfMissing=false");

        public string Arg = "";

        public frmZCi()
        {
            InitializeComponent();
        }

        private void frmZCi_Load(object sender, EventArgs e)
        {
            DataTable dt = dbHelper.ExecuteDataTable("select keyWord from baohan where userName=@userName", new SQLiteParameter[] { new SQLiteParameter("@userName", UserSession.DataFolder) });
            List<string> seen = new List<string>();
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    string word = row["keyWord"].ToString().Trim();
                    if (word != "" && !seen.Contains(word))
                    {
                        seen.Add(word);
                        checkedListBox1.Items.Add(word);
                    }
                }
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
                checkedListBox1.SetItemChecked(i, checkBox1.Checked);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Arg = "";
            foreach (object item in checkedListBox1.CheckedItems)
                Arg = Arg + item.ToString() + "\r\n";
            DialogResult = DialogResult.OK;
        }
    }
}
