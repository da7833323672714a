/*
 * Carries sixteen strings describing one item, each a plain get/set over its own private field
 * with no checks or conversion. Counts, rates and dates are all kept as text, so any parsing,
 * validation or numeric comparison is left to the code that fills and reads these objects.
 */
namespace userLib
{
    public class ItemInfo
    {
        /// <summary>
        /// Every field starts null, so a property that was never set reads back as null, not as an
        /// empty string.
        /// </summary>
        string _BBName;
        string _BBID;
        string _Purl;
        /// <summary>
        /// Because sale counts are text, ordering them as strings puts "100" before "20"; parse
        /// them first wherever numeric order matters.
        /// </summary>
        string _SaleNum;
        string _proName;
        string _CCTJ;
        string _SJdate;
        string _Extra;
        string _SYdate;
        string _Zhlv;
        string _TLdate;
        string _tempUrl;
        /// <summary>
        /// SSLM and LMTag share the same doc comment but are backed by separate fields, so setting
        /// one leaves the other unchanged.
        /// </summary>
        string _SSLM;
        string _JYSJ;
        string _LMTag;
        /// <summary>
        /// _Url backs the lower-case url property and is independent of _Purl and _tempUrl; none of
        /// the three is copied into another here.
        /// </summary>
        string _Url;

        /// <summary>
        /// 宝贝标题
        /// </summary>
        public string BBName
        {
            get { return _BBName; }
            set { _BBName = value; }
        }
        /// <summary>
        /// 宝贝ID
        /// </summary>
        public string BBId
        {
            get { return _BBID; }
            set { _BBID = value; }
        }
        /// <summary>
        /// 宝贝链接
        /// </summary>
        public string Purl
        {
            get { return _Purl; }
            set { _Purl = value; }
        }
        /// <summary>
        /// 宝贝销量
        /// </summary>
        public string SaleNum
        {
            get { return _SaleNum; }
            set { _SaleNum = value; }
        }
        /// <summary>
        /// 宝贝商家货号
        /// </summary>
        public string proName
        {
            get { return _proName; }
            set { _proName = value; }
        }
        /// <summary>
        /// 橱窗推荐
        /// </summary>
        public string CCTJ
        {
            get { return _CCTJ; }
            set { _CCTJ = value; }
        }
        /// <summary>
        /// 宝贝上架时间
        /// </summary>
        public string SJdate
        {
            get { return _SJdate; }
            set { _SJdate = value; }
        }
        /// <summary>
        /// Extra has no doc comment and no handling of its own; whatever string is stored is
        /// returned unchanged.
        /// </summary>
        public string Extra
        {
            get { return _Extra; }
            set { _Extra = value; }
        }
        /// <summary>
        /// 宝贝剩余时间
        /// </summary>
        public string SYdate
        {
            get { return _SYdate; }
            set { _SYdate = value; }
        }
        /// <summary>
        /// 宝贝转化率
        /// </summary>
        public string ZHlv
        {
            get { return _Zhlv; }
            set { _Zhlv = value; }
        }
        /// <summary>
        /// 当前所在系列宝贝
        /// </summary>
        public string TLdate
        {
            get { return _TLdate; }
            set { _TLdate = value; }
        }
        /// <summary>
        /// 临时图片路径
        /// </summary>
        public string TempUrl
        {
            get { return _tempUrl; }
            set { _tempUrl = value; }
        }
        /// <summary>
        /// 宝贝所属类目
        /// </summary>
        public string SSLM
        {
            get { return _SSLM; }
            set { _SSLM = value; }
        }
        /// <summary>
        /// 加入index时间
        /// </summary>
        public string JYSJdate
        {
            // The property JYSJdate reads and writes the field _JYSJ, so a rename needs to touch
            // both.
            get { return _JYSJ; }
            set { _JYSJ = value; }
        }
        /// <summary>
        /// 宝贝所属类目
        /// </summary>
        public string LMTag
        {
            get { return _LMTag; }
            set { _LMTag = value; }
        }
        /// <summary>
        /// 宝贝URL
        /// </summary>
        public string url
        {
            get { return _Url; }
            set { _Url = value; }
        }
    }
}
