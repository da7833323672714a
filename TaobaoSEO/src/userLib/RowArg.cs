/*
 * Holds one row of figures as twelve strings, so numbers keep whatever formatting the source text
 * had. The constructor fills nine of them; zb, cjbs and lzid stay null until they are set through
 * their properties.
 */
namespace userLib
{
    public class RowArg
    {
      string _gjc;
        string _Ssrs;
        string _Sscs;
        string _zb;
        string _djcs;
        string _scdjb;
        string _djl;
        string _bbsl;
        string _zhl;
        string _cjbs;
        string _Ztc;
        string _ID;
        /// <summary>
        /// 关键词
        /// </summary>
        public string gjc
        {
            get { return _gjc; }
            set { _gjc = value; }
        }
       
        /// <summary>
        /// 搜索人数
        /// </summary>
        public string ssrs
        {
            get { return _Ssrs; }
            set { _Ssrs = value; }
        }
        /// <summary>
        /// 搜索次数
        /// </summary>
        public string sscs
        {
            get { return _Sscs; }
            set { _Sscs = value; }
        }
        /// <summary>
        /// 搜索占比
        /// </summary>
        public string zb
        {
            get { return _zb; }
            set { _zb = value; }
        }
        /// <summary>
        /// 点击次数
        /// </summary>
        public string djcs
        {
            get { return _djcs; }
            set { _djcs = value; }
        }
        /// <summary>
        /// 市场点击占比
        /// </summary>
        public string scdjb
        {
            get { return _scdjb; }
            set { _scdjb = value; }
        }
        /// <summary>
        /// 点击率
        /// </summary>
        public string djl
        {
            get { return _djl; }
            set { _djl = value; }
        }
        /// <summary>
        /// 宝贝数量
        /// </summary>
        public string bbsl
        {
            get { return _bbsl; }
            set { _bbsl = value; }
        }
        /// <summary>
        /// 转化率
        /// </summary>
        public string zhl
        {
            get { return _zhl; }
            set { _zhl = value; }
        }
        /// <summary>
        /// 成交笔数
        /// </summary>
        public string cjbs
        {
            get { return _cjbs; }
            set { _cjbs = value; }
        }
        /// <summary>
        /// 直通车
        /// </summary>
        public string ztc
        {
            get { return _Ztc; }
            set { _Ztc = value; }
        }
        /// <summary>
        /// lzid reads and writes _ID and has no constructor parameter, so it can only be set here.
        /// </summary>
        public string lzid
        {
            get { return _ID; }
            set { _ID = value; }
        }


        /// <summary>
        /// Arguments follow the field order with zb and cjbs skipped; all are strings, so two
        /// swapped arguments still compile. As this is the only constructor, there is no
        /// parameterless one, which XmlSerializer would need.
        /// </summary>
        public   RowArg(string gjc,  string ssrs, string sscs, string djcs, string scdjb, string djl, string bbsl, string zhl, string ztc)
        {
            // Each assignment goes through a property that only stores the value, so the order of
            // these lines has no effect.
            this.bbsl = bbsl;
            this.djcs = djcs;
            this.djl = djl;
            this.gjc = gjc;
            this.scdjb = scdjb;
            this.sscs = sscs;
            this.ssrs = ssrs;
            this.zhl = zhl;
            this.ztc = ztc;
        }

    }
}
