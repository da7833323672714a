using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using userLib;

namespace TaobaoSEO.FilterWord
{
    /// <summary>
    /// The preferred category (yxlm) already known locally for a keyword: the one saved with the
    /// same word in any library, "" when none is.
    /// </summary>
    public static class IndustryLookup
    {
        public static string LookupCategory(string keyword)
        {
            SQLiteDBHelper db = new SQLiteDBHelper(Application.StartupPath + "\\DB\\pagedata130722.db;Pooling=true;FailIfMissing=false");
            DataTable dt = db.ExecuteDataTable("select yxlm from words where word=@word and yxlm is not null and yxlm<>'' and yxlm<>'暂无数据' limit 1", new SQLiteParameter[] { new SQLiteParameter("@word", keyword) });
            if (dt == null || dt.Rows.Count == 0)
                return "";
            return dt.Rows[0]["yxlm"].ToString();
        }
    }
}
