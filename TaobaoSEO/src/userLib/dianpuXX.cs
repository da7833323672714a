namespace userLib
{
    /// <summary>
    /// Shop info filled by the sync and saved as "&lt;nick&gt;_店铺.xml" (XmlSerializer, element names
    /// are the property names). DPLX is "商城" (mall) or "C店".
    /// </summary>
    public class dianpuXX
    {
        /// <summary>宝贝数</summary>
        public string BBNum { get; set; }
        /// <summary>橱窗数</summary>
        public string CCNum { get; set; }
        /// <summary>店铺类型</summary>
        public string DPLX { get; set; }
        /// <summary>推荐数</summary>
        public string TJNum { get; set; }
        /// <summary>全店流量</summary>
        public string QTLL { get; set; }
        /// <summary>上次同步时间</summary>
        public string String_0 { get; set; }
        /// <summary>店铺 user id</summary>
        public string DPID { get; set; }
        /// <summary>签约账号 id</summary>
        public string DPNumID { get; set; }
    }
}
