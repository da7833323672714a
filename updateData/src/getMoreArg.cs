using System;
using System.Data.SQLite;
using System.Threading;
using System.Windows.Forms;
using userLib;

namespace updateData
{
    /// <summary>
    /// The gold parameters of one word of the group being updated, written back to its words row. The
    /// search-page work is the main program's (TaobaoSEO.FilterWord.getMoreArg, the "获取黄金参数" worker),
    /// run over a one-row grid made here; its figures go to the row with the word's new search people.
    /// Form1 sets the statics before the update thread starts.
    /// </summary>
    public class getMoreArg
    {
        /// <summary>The seller cookie (argument 0, replaced by the browser's after a log-in).</summary>
        public static string cookie = "";
        /// <summary>0 stops the update before the next word (the tray menu's exit).</summary>
        public static int threadTagOne1 = 0;
        /// <summary>Holds the words back while a log-in in the browser is pending.</summary>
        public static ManualResetEvent manualReset = null;
        public static Form f = null;
        public static WebBrowser wb = null;
        public static NotifyIcon ni = null;
        /// <summary>The 直通车 token of the session (argument 3).</summary>
        public string TaobaoToken = "";

        /// <summary>
        /// Fetches the word's search figures and updates its row: ssrs, bbsl, pjcj, zgcj, zdcj, dgl, zhulujzd,
        /// yxlm, doufuk. When the search page gives nothing, only ssrs is written.
        /// </summary>
        public void resultYY1(string word, string ssrs, string wordsId)
        {
            if (threadTagOne1 == 0)
                return;
            manualReset.WaitOne();
            DataGridView grid = (DataGridView)f.Invoke(new Func<DataGridView>(delegate
            {
                DataGridView g = new DataGridView();
                g.AllowUserToAddRows = false;
                g.ColumnCount = 12;
                g.Rows.Add("", "true", word, ssrs);
                IntPtr handle = g.Handle;
                return g;
            }));
            TaobaoSEO.FilterWord.getMoreArg gold = new TaobaoSEO.FilterWord.getMoreArg();
            gold.dgvs = grid;
            gold.btn = new Telerik.WinControls.UI.RadButton();
            gold.tstimes = 1;
            TaobaoSEO.FilterWord.getMoreArg.threadTagOne2 = 1;
            gold.FillEvenRows();
            DataGridViewCellCollection c = grid.Rows[0].Cells;
            SQLiteDBHelper db = ((Form1)f).sqllite;
            if (c[6].Value == null || c[6].Value.ToString() == "未获取")
            {
                db.ExecuteNonQuery("update words set ssrs=@ssrs where id=@id", new SQLiteParameter[] { new SQLiteParameter("@ssrs", ssrs), new SQLiteParameter("@id", wordsId) });
            }
            else
            {
                db.ExecuteNonQuery("update words set ssrs=@ssrs,bbsl=@bbsl,pjcj=@pjcj,zgcj=@zgcj,zdcj=@zdcj,dgl=@dgl,zhulujzd=@zhulujzd,yxlm=@yxlm,doufuk=@doufuk where id=@id", new SQLiteParameter[] {
                    new SQLiteParameter("@ssrs", ssrs), new SQLiteParameter("@bbsl", Text(c[4])), new SQLiteParameter("@pjcj", Text(c[5])),
                    new SQLiteParameter("@zgcj", Text(c[6])), new SQLiteParameter("@zdcj", Text(c[7])), new SQLiteParameter("@dgl", Text(c[8])),
                    new SQLiteParameter("@zhulujzd", Text(c[9])), new SQLiteParameter("@yxlm", Text(c[11])), new SQLiteParameter("@doufuk", Text(c[10])),
                    new SQLiteParameter("@id", wordsId) });
            }
            f.Invoke(new MethodInvoker(grid.Dispose));
        }

        private static string Text(DataGridViewCell cell)
        {
            return cell.Value == null ? "" : cell.Value.ToString();
        }
    }
}
