using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using userLib;

namespace TaobaoSEO.FilterWord
{
    /// <summary>
    /// Picks noise words for one library: the ones saved for it (NoSXC tag '2', joined with "@+@",
    /// written by UFilterControl's 加入噪词库) and the user's general noise words (zaoci). OK leaves
    /// the ticked words in Arg.
    /// </summary>
    public class frmZCiAndSX : frmZCi
    {
        private string bbkuid;

        public new List<string> Arg = new List<string>();

        public frmZCiAndSX(string bbkuid) : base("噪词库")
        {
            this.bbkuid = bbkuid;
        }

        protected override List<string> SavedWords()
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
            return words;
        }

        protected override void TakeChecked(List<string> words)
        {
            Arg = words;
        }
    }
}
