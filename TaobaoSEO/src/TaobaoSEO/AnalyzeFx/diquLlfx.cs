using System;
using System.Data;

namespace TaobaoSEO.AnalyzeFx
{
    /// <summary>
    /// 地区流量：每天各地区访客的浏览量（量子 areaflow/type/percent，记录为 "area":"…","pv":N），按天一列。
    /// 最近7天的第一次查询结果存入 Analyze.dt_DiquLl，供分析总表使用。界面与查询流程同 gjcTopLlfx。
    /// </summary>
    public class diquLlfx : gjcTopLlfx
    {
        /// <summary>
        /// The column 0 header becomes "地区\时间", and the tab and button captions replace the keyword
        /// ones.
        /// </summary>
        public diquLlfx() : base("地区流量", "查询地区流量变化", "地区")
        {
        }

        /// <summary>
        /// 按天请求地区流量，得到“地区 + 每天浏览量”的表（第0列地区，其余列名为 yyyy-MM-dd）。
        /// </summary>
        public static DataTable GetDiquTable(DateTime stime, DateTime etime)
        {
            return GetFlowTable(stime, etime, "地区", "areaflow/type/percent?days={0}..{0}&offset=0&limit=100&_s={1}&_c=OR.C%5B18%5D", "area", "pv");
        }

        protected override DataTable GetTable(DateTime stime, DateTime etime)
        {
            return GetDiquTable(stime, etime);
        }

        protected override void KeepForSummary(DataTable dt)
        {
            // Only the first 7-day result is kept; later queries leave the shared table unchanged.
            if (Analyze.dt_DiquLl == null)
                Analyze.dt_DiquLl = dt;
        }
    }
}
