using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using TaobaoSEO.FilterWord;
using userLib;

namespace TaobaoSEO.UpdateTitle
{
    /// <summary>
    /// 宝贝词库关键词表：列出该宝贝（bbkuid）在 LZCK 与 words 中的关键词，勾选后“添加到备选词”。
    /// bbkuid 为空时表格为空，可直接输入备用词。
    /// </summary>
    public partial class UDGVControl : UserControl
    {
        public delegate void BtnClickHandle(object sender, MeEventArgs e);
        public event BtnClickHandle AddAction;
        public event BtnClickHandle ClearDGVAction;
        private IContainer components = null;
        private SQLiteDBHelper sqlh = new SQLiteDBHelper(Application.StartupPath + @"\DB\pagedata130722.db;Pooling=true;FailIfMissing=false");

        public UDGVControl(string bbkuid)
        {
            InitializeComponent();
            // Only an empty bbkuid allows typing new rows; a loaded keyword list cannot be
            // extended by hand.
            this.dgv.MasterGridViewTemplate.AllowAddNewRow = bbkuid == "";
            if (bbkuid != "")
            {
                List<string> words = new List<string>();
                SQLiteParameter[] p = new SQLiteParameter[] { new SQLiteParameter("@bbkuid", bbkuid) };
                // LZCK words come first, then words. Each is trimmed, blanks are dropped, and a
                // word found in both tables is kept once in first-seen order.
                foreach (string sql in new string[] { "select word from LZCK where bbkuid=@bbkuid", "select word from words where bbkuid=@bbkuid" })
                {
                    DataTable dt = this.sqlh.ExecuteDataTable(sql, p);
                    for (int i = 0; dt != null && i < dt.Rows.Count; i++)
                    {
                        string w = dt.Rows[i][0].ToString().Trim();
                        if (w != "" && !words.Contains(w)) words.Add(w);
                    }
                }
                for (int i = 0; i < words.Count; i++)
                {
                    // The grid grows one row per word; column 0 holds the word and column 1 starts
                    // unchecked.
                    this.dgv.RowCount++;
                    this.dgv.Rows[i].Cells[0].Value = words[i];
                    this.dgv.Rows[i].Cells[1].Value = false;
                }
            }
            this.label2.Text = "共 " + this.dgv.Rows.Count + " 个关键词";
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            List<string> words = new List<string>();
            for (int i = 0; i < this.dgv.Rows.Count; i++)
            {
                // Convert.ToString turns a null cell into an empty string, so unfilled rows are
                // skipped. A checked box reads as "True", and anything else counts as unchecked.
                string w = Convert.ToString(this.dgv.Rows[i].Cells[0].Value).Trim();
                if (w != "" && Convert.ToString(this.dgv.Rows[i].Cells[1].Value) == "True" && !words.Contains(w)) words.Add(w);
            }
            if (words.Count == 0)
            {
                MessageBox.Show("请先勾选要添加的关键词", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (this.AddAction != null)
                this.AddAction(this, new MeEventArgs(new string[] { ExtensionClass.listToJoin(words, "@+@"), null }));
        }

        private void radButton2_Click(object sender, EventArgs e)
        {
            // An attached handler decides how to close; without one, the control only detaches
            // itself from its parent.
            if (this.ClearDGVAction != null)
                this.ClearDGVAction(this, new MeEventArgs(new string[] { null, null }));
            else if (this.Parent != null)
                this.Parent.Controls.Remove(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
