/*
 * Holds shared analysis tables as static DataTable fields; each one starts null until something
 * assigns it.
 */
using System.Data;
using System.Data.SQLite;

namespace TaobaoSEO.AnalyzeFx
{
    /// <summary>
    /// Holds only static state, so every reader sees the same tables.
    /// </summary>
    public class Analyze
    {
        public static DataTable dt_ShopLl = null;//店铺流量指数
        public static DataTable dt_ShopXfly = null;//店铺消费流指数
        public static DataTable dt_ItemLl = null;//店铺宝贝流量
        public static DataTable dt_ItemXfly = null;//店铺宝贝消费流指
        public static DataTable dt_ItemGjc = null;//宝贝关键词
        public static DataTable KeywordTrafficTable = null;//关键词流量表
        public static DataTable dt_DiquLl = null;//地区流量指数
    }
}
