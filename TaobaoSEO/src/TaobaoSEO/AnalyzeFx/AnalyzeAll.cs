/*
 * Builds a read-only analysis panel of four grids. On load, it labels six radio buttons with pairs
 * of consecutive days from the past week, and stores the same pairs, with the year, in hidden
 * labels. The query button's click handler has an empty body, so nothing happens when it is
 * clicked.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using HtmlAgilityPack;
using YingLuo.Common;

namespace TaobaoSEO.AnalyzeFx
{
    //分析总表
    public partial class AnalyzeAll : UserControl
    {
        public AnalyzeAll()
        {
            InitializeComponent();
            // The grids only exist after InitializeComponent, so the grid setup has to come after
            // that call.
            SetGrv(grv1);
            SetGrv(grv2);
            SetGrv(grv3);
            SetGrv(grv4);
        }

        /// <summary>
        /// Gives every grid the same look: no row header or new-row line, no context menus, no
        /// sorting, grouping or column reordering, and columns stretched to fill the width. Any
        /// exception is swallowed, so the settings after the failing one are left at their designer
        /// values.
        /// </summary>
        void SetGrv(Telerik.WinControls.UI.RadGridView radGridView)
        {
            try
            {
                radGridView.MasterGridViewTemplate.ShowRowHeaderColumn = false;
                radGridView.MasterGridViewTemplate.AllowAddNewRow = false;
                radGridView.MasterGridViewTemplate.AllowCellContextMenu = false;
                radGridView.MasterGridViewTemplate.AllowColumnHeaderContextMenu = false;
                radGridView.MasterGridViewTemplate.AllowColumnResize = true;
                radGridView.MasterGridViewTemplate.AllowRowResize = true;
                radGridView.EnableSorting = false;
                radGridView.ShowGroupPanel = false;
                radGridView.MasterGridViewTemplate.AllowColumnReorder = false;
                radGridView.MasterGridViewTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            }
            catch
            {
 
            }
        }

        private void AnalyzeAll_Load(object sender, EventArgs e)
        {
            // Each date is counted back from DateTime.Now. For example, if today is the 10th,
            // rdb_1 shows the 3rd VS the 4th and rdb_6 shows the 8th VS the 9th. The later day of
            // each pair is the earlier day of the next.
            DateTime Dt_dtA_ld = DateTime.Now.AddDays(-7);
            DateTime Dt_dtB_ld = DateTime.Now.AddDays(-6);
            DateTime Dt_dtC_ld = DateTime.Now.AddDays(-5);
            DateTime Dt_dtD_ld = DateTime.Now.AddDays(-4);
            DateTime Dt_dtE_ld = DateTime.Now.AddDays(-3);
            DateTime Dt_dtF_ld = DateTime.Now.AddDays(-2);
            DateTime Dt_dtG_ld = DateTime.Now.AddDays(-1);
            rdb_1.Text = Dt_dtA_ld.ToString("MM月dd日") + "VS" + Dt_dtB_ld.ToString("MM月dd日");
            // The matching lb_ label keeps the same pair in yyyy-MM-dd form. These labels are
            // created hidden, so users only see the month-day text.
            lb_1.Text = Dt_dtA_ld.ToString("yyyy-MM-dd") + "VS" + Dt_dtB_ld.ToString("yyyy-MM-dd");
            rdb_2.Text = Dt_dtB_ld.ToString("MM月dd日") + "VS" + Dt_dtC_ld.ToString("MM月dd日");
            lb_2.Text = Dt_dtB_ld.ToString("yyyy-MM-dd") + "VS" + Dt_dtC_ld.ToString("yyyy-MM-dd");
            rdb_3.Text = Dt_dtC_ld.ToString("MM月dd日") + "VS" + Dt_dtD_ld.ToString("MM月dd日");
            lb_3.Text = Dt_dtC_ld.ToString("yyyy-MM-dd") + "VS" + Dt_dtD_ld.ToString("yyyy-MM-dd");
            rdb_4.Text = Dt_dtD_ld.ToString("MM月dd日") + "VS" + Dt_dtE_ld.ToString("MM月dd日");
            lb_4.Text = Dt_dtD_ld.ToString("yyyy-MM-dd") + "VS" + Dt_dtE_ld.ToString("yyyy-MM-dd");
            rdb_5.Text = Dt_dtE_ld.ToString("MM月dd日") + "VS" + Dt_dtF_ld.ToString("MM月dd日");
            lb_5.Text = Dt_dtE_ld.ToString("yyyy-MM-dd") + "VS" + Dt_dtF_ld.ToString("yyyy-MM-dd");
            rdb_6.Text = Dt_dtF_ld.ToString("MM月dd日") + "VS" + Dt_dtG_ld.ToString("MM月dd日");
            lb_6.Text = Dt_dtF_ld.ToString("yyyy-MM-dd") + "VS" + Dt_dtG_ld.ToString("yyyy-MM-dd");
        }

        private void rbtn_CxLlbh_Click(object sender, EventArgs e)
        {
        }
    }
}
