//搜索词推广效果报告(流量转化率分析报告)【按搜素词】
public class KeywordReportItem
{
    /// <summary>
    /// Every field starts as an empty string, so a new item reads back empty text rather than null;
    /// the setters store whatever they are given, null included, with no parsing or trimming.
    /// </summary>
    private string gjc_ = string.Empty;
    private string avg_search_rank_ = string.Empty;//平均搜索名次
    private string impression_ = string.Empty;     //搜索曝光量
    private string click_ = string.Empty;
    /// <summary>
    /// Rates and amounts are kept as text exactly as set, like the counts; nothing here derives
    /// click_rate_ from click_ and impression_ or checks that the fields agree with one another.
    /// </summary>
    private string click_rate_ = string.Empty;
    private string landing_pv_ = string.Empty;
    private string uv_ = string.Empty;
    private string avg_session_pv_ = string.Empty;//平均访问深度
    private string bounce_rate_ = string.Empty;   //跳失率
    private string direct_alipay_winner_num_ = string.Empty; //直接成交笔数
    private string direct_alipay_auction_num_ = string.Empty; //直接成交宝贝件数
    private string direct_alipay_trade_amt_ = string.Empty; //直接成交金额
    private string direct_alipay_convert_ = string.Empty;   //成交转化率
    

    /// <summary>
    /// Keyword is the public name for the gjc_ field. Apart from UniqueVisitors, every other
    /// property keeps its field's name without the trailing underscore.
    /// </summary>
    public string Keyword
    {
        get
        {
            return gjc_;
        }
        set
        {
            gjc_ = value;
        }
    }
    public string avg_search_rank
    {
        get
        {
            return avg_search_rank_;
        }
        set
        {
            avg_search_rank_ = value;
        }
    }
    public string impression
    {
        get
        {
            return impression_;
        }
        set
        {
            impression_ = value;
        }
    }
    public string click
    {
        get
        {
            return click_;
        }
        set
        {
            click_ = value;
        }
    }
    public string click_rate
    {
        get
        {
            return click_rate_;
        }
        set
        {
            click_rate_ = value;
        }
    }
    public string landing_pv
    {
        get
        {
            return landing_pv_;
        }
        set
        {
            landing_pv_ = value;
        }
    }
    /// <summary>
    /// Reads and writes the uv_ field.
    /// </summary>
    public string UniqueVisitors
    {
        get
        {
            return uv_;
        }
        set
        {
            uv_ = value;
        }
    }
    public string avg_session_pv
    {
        get
        {
            return avg_session_pv_;
        }
        set
        {
            avg_session_pv_ = value;
        }
    }
    public string bounce_rate
    {
        get
        {
            return bounce_rate_;
        }
        set
        {
            bounce_rate_ = value;
        }
    }
    public string direct_alipay_winner_num
    {
        get
        {
            return direct_alipay_winner_num_;
        }
        set
        {
            direct_alipay_winner_num_ = value;
        }
    }
    public string direct_alipay_auction_num
    {
        get
        {
            return direct_alipay_auction_num_;
        }
        set
        {
            direct_alipay_auction_num_ = value;
        }
    }
    public string direct_alipay_trade_amt
    {
        get
        {
            return direct_alipay_trade_amt_;
        }
        set
        {
            direct_alipay_trade_amt_ = value;
        }
    }
    /// <summary>
    /// Like every property here, this is a plain get/set pair with no validation, so any text can
    /// be stored.
    /// </summary>
    public string direct_alipay_convert
    {
        get
        {
            return direct_alipay_convert_;
        }
        set
        {
            direct_alipay_convert_ = value;
        }
    }
}
